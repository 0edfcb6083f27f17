/*
 * BLE payload for one chunk of firmware: a target address, a byte length and the bytes. It is
 * built either from raw bytes or from a parsed Intel HEX record.
 */
using System;
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;

namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models
{
	public class FirmwareUpdateData : IBleSerializable
	{
		public int Address { get; private set; }
		public byte Length { get; private set; }
		public byte[] Data { get; private set; }

		/// <summary>
		/// Data longer than 255 bytes throws, because Length must fit in a byte. A null array
		/// throws NullReferenceException when its Length is read.
		/// </summary>
		public FirmwareUpdateData(int address, byte[] data)
		{
			if (data.Length < 0 || data.Length > byte.MaxValue)
			{
				throw new ArgumentOutOfRangeException("data", string.Format("Data must be between 1 and {0} bytes long", byte.MaxValue));
			}

			Address = address;
			Length = (byte)data.Length;
			Data = data;
		}

		/// <summary>
		/// Address is the offset plus the record's 16-bit address: offset 0x10000 with record
		/// address 0x0200 gives 0x10200. Length is copied from the record's length field, and Data
		/// refers to the record's own array.
		/// </summary>
		public FirmwareUpdateData(IntelHexRecord hexRecord, int addressOffset = 0)
		{
			Address = addressOffset + hexRecord.Address;
			Length = hexRecord.Length;
			Data = hexRecord.Data;
		}
	}
}
