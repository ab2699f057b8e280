// Stand-in for the host framework's address arithmetic (Ixlevik.RpFramework.Math.UInt128 and
// Ixlevik.Valdelin.StackManager.Address): real 128-bit numbers and IPv4/IPv6 conversions.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace Ixlevik.RpFramework.Math
{
    /// <summary>An unsigned 128-bit number.</summary>
    public struct UInt128 : IComparable<UInt128>
    {
        public readonly ulong High;
        public readonly ulong Low;

        public UInt128(ulong high, ulong low) { High = high; Low = low; }

        public static implicit operator UInt128(int value) { return new UInt128(0, (ulong)value); }
        public static implicit operator UInt128(long value) { return new UInt128(0, (ulong)value); }
        public static implicit operator UInt128(uint value) { return new UInt128(0, value); }
        public static implicit operator UInt128(ulong value) { return new UInt128(0, value); }
        public static explicit operator long(UInt128 value) { return (long)value.Low; }
        public static explicit operator int(UInt128 value) { return (int)value.Low; }
        public static explicit operator ulong(UInt128 value) { return value.Low; }
        public static explicit operator decimal(UInt128 value) { return (decimal)value.High * 18446744073709551616m + value.Low; }

        public static UInt128 operator +(UInt128 a, UInt128 b)
        {
            ulong low = a.Low + b.Low;
            return new UInt128(a.High + b.High + (low < a.Low ? 1UL : 0UL), low);
        }

        public static UInt128 operator -(UInt128 a, UInt128 b)
        {
            ulong low = a.Low - b.Low;
            return new UInt128(a.High - b.High - (a.Low < b.Low ? 1UL : 0UL), low);
        }

        public static UInt128 operator *(UInt128 a, UInt128 b)
        {
            UInt128 result = 0;
            for (int i = 0; i < 128; i++)
                if (((i < 64 ? b.Low >> i : b.High >> (i - 64)) & 1) != 0)
                    result += a << i;
            return result;
        }

        public static UInt128 operator <<(UInt128 a, int shift)
        {
            if (shift == 0) return a;
            if (shift >= 64) return new UInt128(a.Low << (shift - 64), 0);
            return new UInt128((a.High << shift) | (a.Low >> (64 - shift)), a.Low << shift);
        }

        public int CompareTo(UInt128 other)
        {
            return High != other.High ? High.CompareTo(other.High) : Low.CompareTo(other.Low);
        }

        public static bool operator ==(UInt128 a, UInt128 b) { return a.High == b.High && a.Low == b.Low; }
        public static bool operator !=(UInt128 a, UInt128 b) { return !(a == b); }
        public static bool operator <(UInt128 a, UInt128 b) { return a.CompareTo(b) < 0; }
        public static bool operator >(UInt128 a, UInt128 b) { return a.CompareTo(b) > 0; }
        public static bool operator <=(UInt128 a, UInt128 b) { return a.CompareTo(b) <= 0; }
        public static bool operator >=(UInt128 a, UInt128 b) { return a.CompareTo(b) >= 0; }

        public override bool Equals(object obj) { return obj is UInt128 && this == (UInt128)obj; }
        public override int GetHashCode() { return High.GetHashCode() ^ Low.GetHashCode(); }
        public override string ToString() { return ((decimal)this).ToString(CultureInfo.InvariantCulture); }
    }
}

namespace Ixlevik.Valdelin.StackManager.Address
{
    using Ixlevik.RpFramework.Math;

    public static class IpV4
    {
        /// <summary>Null when the text is a dotted IPv4 address, else what is wrong with it.</summary>
        public static string IsValidAddress(string address)
        {
            string[] parts = (address ?? "").Split('.');
            if (parts.Length != 4)
                return "it must have four dot-separated numbers.";
            foreach (string part in parts)
            {
                int value;
                if (part.Length == 0 || part.Length > 3 || !Int32.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out value) || value > 255)
                    return "each number must be between 0 and 255.";
            }
            return null;
        }

        public static long AddressToLong(string address)
        {
            long result = 0;
            foreach (string part in address.Split('.'))
                result = (result << 8) | Int64.Parse(part, CultureInfo.InvariantCulture);
            return result;
        }

        public static UInt128 AddressToNumber(string address) { return AddressToLong(address); }

        public static string NumberToAddress(UInt128 number)
        {
            long value = (long)number & 0xFFFFFFFFL;
            return String.Format("{0}.{1}.{2}.{3}", (value >> 24) & 0xFF, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
        }

        public static bool IsMulticastAddress(long address) { return (address & 0xF0000000L) == 0xE0000000L; }
    }

    public static class IpV6
    {
        public static string IsValidAddress(string address)
        {
            IPAddress parsed;
            if (address == null || !address.Contains(":") || !IPAddress.TryParse(address, out parsed) || parsed.AddressFamily != AddressFamily.InterNetworkV6)
                return "it is not in IPv6 notation.";
            return null;
        }

        public static UInt128 AddressToNumber(string address)
        {
            byte[] bytes = IPAddress.Parse(address).GetAddressBytes();
            ulong high = 0, low = 0;
            for (int i = 0; i < 8; i++) high = (high << 8) | bytes[i];
            for (int i = 8; i < 16; i++) low = (low << 8) | bytes[i];
            return new UInt128(high, low);
        }

        public static string NumberToAddress(UInt128 number)
        {
            byte[] bytes = new byte[16];
            for (int i = 0; i < 8; i++)
            {
                bytes[7 - i] = (byte)(number.High >> (8 * i));
                bytes[15 - i] = (byte)(number.Low >> (8 * i));
            }
            return new IPAddress(bytes).ToString();
        }

        public static string ToCanonical(string address) { return NumberToAddress(AddressToNumber(address)); }

        public static bool IsLinkLocalAddress(UInt128 address) { return (address.High >> 54) == 0x3FA; }   // fe80::/10
        public static bool IsSiteLocalAddress(UInt128 address) { return (address.High >> 54) == 0x3FB; }   // fec0::/10
    }

    public static class IpFactory
    {
        /// <summary>The number of an IPv4 or IPv6 address.</summary>
        public static UInt128 CreateAddress(string address)
        {
            return address.Contains(":") ? IpV6.AddressToNumber(address) : IpV4.AddressToNumber(address);
        }
    }
}

namespace Ixlevik.Valdelin.StackManager
{
    using Ixlevik.RpFramework.Math;

}

namespace Ixlevik.Valdelin.StackManager.ValidateUtils
{
    using Ixlevik.RpFramework.Math;

        public static class Range
        {
            /// <summary>
            /// The 1-based position in the first sequence of its first value that the second also
            /// holds; 0 when they share none.
            /// </summary>
            public static UInt128 FindDuplicateValue(UInt128 base1, UInt128 step1, UInt128 count1, UInt128 base2, UInt128 step2, UInt128 count2)
            {
                if (step1 == 1 && step2 == 1)
                {
                    UInt128 start = base1 > base2 ? base1 : base2;
                    UInt128 end1 = base1 + count1, end2 = base2 + count2;
                    UInt128 end = end1 < end2 ? end1 : end2;
                    return start < end ? start - base1 + 1 : 0;
                }
                UInt128 value = base1;
                for (UInt128 i = 0; i < count1; i = i + 1, value = value + step1)
                {
                    for (UInt128 j = 0, other = base2; j < count2; j = j + 1, other = other + step2)
                        if (value == other)
                            return i + 1;
                }
                return 0;
            }
        }

    /// <summary>Checks shared by the plug-ins' validation.</summary>
    public static class Check
    {
        public static void ValueAtLeastPortCount(Ixlevik.RpFramework.Server.Core.PropertyInt property, PortGroup portGroup)
        {
            int portCount = portGroup != null ? portGroup.portList.Count : 0;
            if (property.Value < portCount)
                throw new Ixlevik.RpFramework.Server.Core.ValidationException("'{0}' must be at least the port count ({1}).", property.schema.Description, portCount);
        }
    }
}
