/*
 * Declares named firmware versions for the mini unit, each built by passing a "v"-prefixed version
 * string to the SoftwareVersion constructor.
 */
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.Domain.Constants
{
    public class MiniFirmware : SoftwareVersion
    {
        public MiniFirmware(string version) : base(version)
        {
        }

        /// <summary>
        /// The zero version is listed first, and the rest follow in ascending order.
        /// </summary>
        public static readonly MiniFirmware v0_0_0 = new MiniFirmware("v0.0.0");
        public static readonly MiniFirmware v1_1_9042 = new MiniFirmware("v1.1.9042");
        public static readonly MiniFirmware v1_1_9080 = new MiniFirmware("v1.1.9080");
        public static readonly MiniFirmware v1_2_9255 = new MiniFirmware("v1.2.9255");
    }
}
