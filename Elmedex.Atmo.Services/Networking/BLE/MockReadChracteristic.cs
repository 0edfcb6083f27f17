/*
 * Simulates a read-only characteristic whose bytes are produced on demand by a delegate. The
 * overloads normalize other sources to that delegate: a string delegate is UTF-8 encoded, and a
 * fixed string is wrapped in a delegate. Value calls the delegate on every access, so reads always
 * reflect the source's current value.
 */
using System;
using System.Text;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks ReadCharacteristic to use provided GetData method
    /// </summary>
    public class MockReadChracteristic : MockCharacteristic
    {
        private readonly Func<byte[]> _getData;

        public MockReadChracteristic(MockBleService service, Func<byte[]> getData) : base(service)
        {
            _getData = getData;
        }

        /// <summary>
        /// A null string yields an empty array; for a non-null result getValue runs twice per read,
        /// once for the null check and once to encode.
        /// </summary>
        public MockReadChracteristic(MockBleService service, Func<string> getValue) : this(service, () => getValue() == null ? new byte[0] : Encoding.UTF8.GetBytes(getValue()))
        {
        }

        /// <summary>
        /// The fixed string is captured in a lambda and encoded through the string-delegate
        /// overload on every read.
        /// </summary>
        public MockReadChracteristic(MockBleService service, string value) : this(service, () => value)
        {
        }

        /// <summary>
        /// Not cached: every access re-runs the delegate.
        /// </summary>
        public override byte[] Value => _getData();
    }
}
