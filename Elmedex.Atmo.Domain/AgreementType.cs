/*
 * Lists agreement kinds; terms and conditions is numbered one, not zero.
 */
namespace Elmedex.Atmo.Domain
{
    public enum AgreementType
    {
        TermsAndConditions = 1
    }
}
