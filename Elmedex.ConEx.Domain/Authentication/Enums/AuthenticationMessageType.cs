/*
 * One-byte authentication message codes. Requests sit in three groups by high nibble: 0x0_
 * anonymous key exchange, 0x1_ authenticated key exchange, and 0x2_ pairing mode, challenge and
 * certificate. Each status code is its request code with the high bit set, so RequestAuthChallenge
 * 0x21 pairs with StatusAuthChallenge 0xA1 (0x21 | 0x80).
 */
namespace Elmedex.ConEx.Domain.Authentication.Enums
{
    /// <summary>
    /// The type of message being sent to or recieved from a unit
    /// </summary>
    public enum AuthenticationMessageType : byte
    {
        RequestAnonymousKeyExchange = 0x00,//00
        RequestAnonymousKeyAVerify = 0x01,//01
        RequestAnonymousKeyBVerify = 0x02,//02

		RequestAuthKeyExchangeInit = 0x10,//16
		RequestAuthKeyExchange = 0x11,//17
		RequestAuthKeyAVerify = 0x12,//18
		RequestAuthKeyBVerify = 0x13,//19

        RequestAuthPairingMode = 0x20,//32
        RequestAuthChallenge = 0x21,//33
		RequestAuthCertificate = 0x22,//34
		RequestAuthCertificateAck = 0x23,//35

        /// <summary>
        /// Status codes mirror the request table above at +0x80; a new request code needs a
        /// matching status entry.
        /// </summary>
        StatusAnonymousKeyExchange = 0x80,//128
        StatusAnonymousKeyAVerify = 0x81,//129
        StatusAnonymousKeyBVerify = 0x82,//130

		StatusAuthKeyExchangeInit = 0x90,//144
		StatusAuthKeyExchange = 0x91,//145
		StatusAuthKeyAVerify = 0x92,//146
		StatusAuthKeyBVerify = 0x93,//147

        StatusAuthPairingMode = 0xA0,//160
        StatusAuthChallenge = 0xA1,//161
		StatusAuthCertificate = 0xA2,//162
		StatusAuthCertificateAck = 0xA3,//163
    }
}
