/*
 * Pollen grades; EnumMember gives two members spaced names for serializers that honor it.
 */
using System.Runtime.Serialization;

namespace Elmedex.Atmo.Domain.Enums
{
    public enum PollenQuality
    {
        [EnumMember(Value = "Very High")] VeryHigh,
        High,
        Moderate,
        Low,
        [EnumMember(Value = "Very Low")] VeryLow,
        None,
        Unavailable,
    }
}
