/*
 * Declares named firmware versions for the Sky unit, each created by passing a "v"-prefixed string
 * to the SoftwareVersion base constructor, so any parsing or comparison comes from that base
 * class.
 */
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.Domain.Constants
{
    public class SkyFirmware : SoftwareVersion
    {
        public SkyFirmware(string version) : base(version)
        {
        }

        /// <summary>
        /// Listed from the zero version upward; a new release goes after v1_7_9190 to keep that
        /// order.
        /// </summary>
        public static readonly SkyFirmware v0_0_0 = new SkyFirmware("v0.0.0");
        public static readonly SkyFirmware v1_1_7152 = new SkyFirmware("v1.1.7152");
        public static readonly SkyFirmware v1_2_7222 = new SkyFirmware("v1.2.7222");
        public static readonly SkyFirmware v1_3_7332 = new SkyFirmware("v1.3.7332");
        public static readonly SkyFirmware v1_4_8060 = new SkyFirmware("v1.4.8060");
        public static readonly SkyFirmware v1_5_8206 = new SkyFirmware("v1.5.8206");
        public static readonly SkyFirmware v1_6_8345 = new SkyFirmware("v1.6.8345");
        public static readonly SkyFirmware v1_7_9190 = new SkyFirmware("v1.7.9190");
    }
}
