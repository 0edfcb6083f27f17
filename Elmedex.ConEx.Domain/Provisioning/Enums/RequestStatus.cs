/*
 * Signed byte: zero is pending, positive is complete and negative is error, so a raw -1 maps to
 * Error.
 */
namespace Elmedex.ConEx.Domain.Provisioning.Enums
{
    /// <summary>
    /// Status of network connection request.
    /// </summary>
    public enum RequestStatus : sbyte
    {
        Pending = 0 ,
		Complete = 1,
		Error = -1
    }
}
