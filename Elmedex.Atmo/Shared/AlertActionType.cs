/*
 * Four kinds of alert action, where Primary has the implicit value 0 and so is the default.
 */
namespace Elmedex.Atmo.Shared
{
    public enum AlertActionType
    {
        Primary,
        Secondary,
        Tertiary,
        Danger
    }
}
