/*
 * Signed one-byte status codes: Success is zero and every failure code is negative, so a value
 * below zero signals an error.
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Authentication.Enums
{
    /// <summary>
    /// Authentication message status.
    /// </summary>
    public enum AuthenticationMessageStatus : sbyte
    {
        Success = 0,

		Busy = -1,
		ParameterOutOfBounds = -2,
		CryptographyError = -3,
		VerificationError = -4,
		Timeout = -5,
		UnrecognizedRequest = -6,
		InvalidRequest = -7,
    }
}
