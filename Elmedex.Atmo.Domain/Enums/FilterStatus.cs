/*
 * Filter health with fixed values; zero, the default, is Unknown.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum FilterStatus
    {
        Unknown = 0,
        Good = 1,
        Warning = 2,
        Replace = 3,
        Missing = 4,
    }
}
