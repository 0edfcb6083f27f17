/*
 * Parses one line of an Intel HEX file into its length, address, record type, data bytes and
 * checksum, and can print it back in the same colon-prefixed form. The regular expression finds
 * the fields by position. Each field is then read as hex with the invariant culture, and any
 * failure makes TryParse return false with a null record.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums;

namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models
{
	public class IntelHexRecord
	{
		/// <summary>
		/// After the colon come 2 characters of length, 4 of address and 2 of type, then pairs of
		/// data, then 2 of checksum. The data group is greedy, but it gives back its last pair so
		/// the checksum still matches. The \w class also lets through letters that are not hex;
		/// those are rejected by the hex parsing that follows.
		/// </summary>
		private const string HexRecordPattern = "^:(?<length>\\w{2})(?<address>\\w{4})(?<type>\\w{2})(?<data>(\\w{2})*)(?<checksum>\\w{2})$";

		public byte Length { get; private set; }
		public ushort Address { get; private set; }
		public IntelHexRecordType Type { get; private set; }
		public byte[] Data { get; private set; }
		public byte Checksum { get; private set; }
		public IntelHexRecord(byte length, ushort address, IntelHexRecordType type, byte[] data, byte checksum)
		{
			Length = length;
			Address = address;
			Type = type;
			Data = data;
			Checksum = checksum;
		}

		/// <summary>
		/// Example: ":02010000ABCD85" gives length 2, address 0x0100, type 0, data {0xAB, 0xCD} and
		/// checksum 0x85. Null input, text that fails the pattern and non-hex characters all return
		/// false. Any type byte is cast to IntelHexRecordType as it stands.
		/// </summary>
		public static bool TryParse(string asciiHexRecord, out IntelHexRecord hexRecord)
		{
			hexRecord = null;
			if (asciiHexRecord == null)
			{
				return false;
			}

			Match hexRecordMatch = Regex.Match(asciiHexRecord, HexRecordPattern);
			if (!hexRecordMatch.Success)
			{
				return false;
			}

			byte length;
			if (!byte.TryParse(hexRecordMatch.Groups["length"].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out length))
			{
				return false;
			}
			ushort address;
			if (!ushort.TryParse(hexRecordMatch.Groups["address"].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address))
			{
				return false;
			}
			byte type;
			if (!byte.TryParse(hexRecordMatch.Groups["type"].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out type))
			{
				return false;
			}

			string hexData = hexRecordMatch.Groups["data"].Value;
			// The pattern only matches data in whole pairs, so halving the length gives the exact
			// byte count, which is 0 when a record has no data.
			byte[] data = new byte[hexData.Length / 2];
			for (int i = 0; i < hexData.Length; i += 2)
			{
				byte b;
				if (!byte.TryParse(hexData.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
				{
					return false;
				}
				data[i / 2] = b;
			}

			byte checksum;
			if (!byte.TryParse(hexRecordMatch.Groups["checksum"].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out checksum))
			{
				return false;
			}

			hexRecord = new IntelHexRecord(length, address, (IntelHexRecordType)type, data, checksum);

			return true;
		}

		/// <summary>
		/// Writes uppercase hex with fixed widths, so lowercase input comes back uppercase but
		/// otherwise in the same layout.
		/// </summary>
		public override string ToString()
		{
			return string.Format(":{0:X2}{1:X4}{2:X2}{3}{4:X2}", Length, Address, (byte)Type, string.Join("", Data.Select(x => x.ToString("X2"))), Checksum);
		}
	}
}
