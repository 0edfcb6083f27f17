/*
 * Separates UI tests from integration tests; the values start at zero.
 */
namespace Elmedex.Atmo.Domain
{
    public enum TestType
    {
        UI,
        Integration
    }
}
