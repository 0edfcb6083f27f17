/*
 * Fixed-layout view of a 17-character serial number, split into year, day of year, shift,
 * production sequence, part number, revision, process and supplier. FromString turns the text into
 * UTF-8 bytes and passes them to a Deserialize extension, which fills the struct against its
 * declared sequential, one-byte-packed layout. ToString concatenates the fields back in
 * declaration order. Equals compares those string forms, while GetHashCode combines the individual
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Runtime.CompilerServices;
using Elmedex.ConEx.Domain.Extensions;

namespace Elmedex.ConEx.Domain.Models.Things
{
    /// <summary>
    /// Field order and SizeConst values define the layout: 2+3+1+4+4+1+1+1 adds up to the declared
    /// Size of 17, so reordering or resizing a field changes how every serial is split. For
    /// example, "ABCDEFGHIJKLMNOPQ" maps to Year "AB", DayOfYear "CDE", Shift 'F',
    /// ProductionSequence "GHIJ", PartNumber "KLMN", Rev 'O', Process 'P' and Supplier 'Q'.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 17)]
    public struct ElmedexSerialNumber
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        readonly char[] _year;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        readonly char[] _dayOfYear;

        readonly char _shift;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        readonly char[] _productionSequence;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        readonly char[] _partNumber;

        readonly char _rev;

        readonly char _process;

        readonly char _supplier;

        public string Year
        {
            get
            {
                // In default(ElmedexSerialNumber) the arrays are null, and new
                // string((char[])null) yields an empty string, so these getters return "" instead
                // of throwing.
                return new string(_year);
            }
        }

        public string DayOfYear
        {
            get
            {
                return new string(_dayOfYear);
            }
        }

        public char Shift
        {
            get
            {
                return _shift;
            }
        }

        public string ProductionSequence
        {
            get
            {
                return new string(_productionSequence);
            }
        }

        public string PartNumber
        {
            get
            {
                return new string(_partNumber);
            }
        }

        public char Rev
        {
            get
            {
                return _rev;
            }
        }

        public char Process
        {
            get
            {
                return _process;
            }
        }

        public char Supplier
        {
            get
            {
                return _supplier;
            }
        }

        public override string ToString()
        {
            return $"{Year}{DayOfYear}{Shift}{ProductionSequence}{PartNumber}{Rev}{Process}{Supplier}";
        }

        public static ElmedexSerialNumber FromString(string serialNumber)
        {
            // Input is expected to be one byte per character. A character that encodes to several
            // UTF-8 bytes shifts every later field, and a null string makes GetBytes throw
            // ArgumentNullException.
            return System.Text.Encoding.UTF8.GetBytes(serialNumber).Deserialize<ElmedexSerialNumber> ();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any object whose ToString text matches counts as equal, including a plain string
            // holding the same characters.
            return ToString().Equals(obj.ToString());
        }

        public override int GetHashCode()
        {
            // Folds each field's hash in turn using a fixed seed and multiplier. The
            // multiplications can overflow, and they wrap under C#'s default unchecked arithmetic.
            var hashCode = -100747911;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Year);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DayOfYear);
            hashCode = hashCode * -1521134295 + Shift.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ProductionSequence);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(PartNumber);
            hashCode = hashCode * -1521134295 + Rev.GetHashCode();
            hashCode = hashCode * -1521134295 + Process.GetHashCode();
            hashCode = hashCode * -1521134295 + Supplier.GetHashCode();
            return hashCode;
        }
    }
}
