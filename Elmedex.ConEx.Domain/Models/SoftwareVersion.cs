/*
 * Major.Minor.Build version of the app or of a unit's firmware. Parsed leniently from text such as
 * "v1.7.9190", "1.3.7332" or "2.5.0 (12)": a leading 'v' is skipped, each dot-separated part takes
 * its leading digits, and missing or unreadable parts count as 0, so null reads as 0.0.0. Versions
 * order by Major, then Minor, then Build; as text they read "Major.Minor.Build".
 */
using System;
using System.Linq;

namespace Elmedex.ConEx.Domain.Models
{
    public class SoftwareVersion : IComparable<SoftwareVersion>, IEquatable<SoftwareVersion>
    {
        public int Major { get; }
        public int Minor { get; }
        public int Build { get; }

        public SoftwareVersion(string version)
        {
            var parts = (version ?? string.Empty).Trim().TrimStart('v', 'V').Split('.');
            Major = ParsePart(parts, 0);
            Minor = ParsePart(parts, 1);
            Build = ParsePart(parts, 2);
        }

        private static int ParsePart(string[] parts, int index)
        {
            // Covers short input: "3" gives parts of length 1, so Minor and Build become 0 here.
            if (index >= parts.Length)
            {
                return 0;
            }
            // Keeps only the leading digits: for "2.5.0 (12)", the third part "0 (12)" yields "0".
            // A part such as "x5" yields an empty string.
            var digits = new string(parts[index].Trim().TakeWhile(char.IsDigit).ToArray());
            // TryParse fails on an empty digit string and on values beyond int range, such as
            // "99999999999"; both count as 0.
            return int.TryParse(digits, out var value) ? value : 0;
        }

        public int CompareTo(SoftwareVersion other)
        {
            // Any version ranks above null, matching Compare, where null sorts lowest.
            if (other is null)
            {
                return 1;
            }
            var result = Major != other.Major ? Major.CompareTo(other.Major)
                : Minor != other.Minor ? Minor.CompareTo(other.Minor)
                : Build.CompareTo(other.Build);
            // Math.Sign limits the result to -1, 0 or 1, so 1.10.0 against 1.2.0 gives 1 rather
            // than 8.
            return Math.Sign(result);
        }

        /// <summary>
        /// A null other gives 1 from CompareTo, so the result is false.
        /// </summary>
        public bool Equals(SoftwareVersion other) => CompareTo(other) == 0;

        public override bool Equals(object obj) => Equals(obj as SoftwareVersion);

        /// <summary>
        /// Hashes the same three fields that equality compares, so equal versions such as "v1.2"
        /// and "1.2.0" hash alike.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(Major, Minor, Build);

        public override string ToString() => $"{Major}.{Minor}.{Build}";

        public static implicit operator string(SoftwareVersion version) => version?.ToString();

        /// <summary>
        /// A null string gives a null version, unlike the constructor, which turns null into 0.0.0.
        /// </summary>
        public static implicit operator SoftwareVersion(string version) => version == null ? null : new SoftwareVersion(version);

        /// <summary>
        /// Handles nulls first, so the operators below never dereference null: two nulls are equal,
        /// and null is below any version.
        /// </summary>
        public static int Compare(SoftwareVersion left, SoftwareVersion right)
            => left is null ? (right is null ? 0 : -1) : left.CompareTo(right);

        public static bool operator ==(SoftwareVersion left, SoftwareVersion right) => Compare(left, right) == 0;
        public static bool operator !=(SoftwareVersion left, SoftwareVersion right) => Compare(left, right) != 0;
        public static bool operator <(SoftwareVersion left, SoftwareVersion right) => Compare(left, right) < 0;
        public static bool operator >(SoftwareVersion left, SoftwareVersion right) => Compare(left, right) > 0;
        public static bool operator <=(SoftwareVersion left, SoftwareVersion right) => Compare(left, right) <= 0;
        public static bool operator >=(SoftwareVersion left, SoftwareVersion right) => Compare(left, right) >= 0;
    }
}
