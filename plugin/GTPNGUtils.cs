/*
 * Static helpers that check configuration properties and convert their values. Each validator
 * reads a PropertyString's Value and, if it fails, throws a ValidationException (or the
 * IP-specific subclass) whose message names the property by its schema Help or Description text;
 * on success it returns nothing. ValidateAndReturnTimeZone parses a [+|-]HH[:MM] offset into
 * signed quarter hours and a packed byte, and GetTimeZoneFromNumber turns that byte back into
 * text. The other helpers map spec names to indices, read a registry flag, reach a StatViewer
 * session through reflection to read its polling interval, and pick a socket buffer size from the
 * card type and the ranges. The only shared state is read-only: the two regexes and the
 * buffer-size table.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;

using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Math;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.ChassisManager;
using Microsoft.Win32;

namespace Ixlevik.Valdelin.StackManager
{
	public class GTPNGUtils
	{
		public const int kImsiMaxSize = 15;
		public const int kImsiMinSize = 14;
		public const int kImeiSize = 14;
		public const int kSvSize = 2;
		public const int kMsisdnSize = 11;

		/// <summary>
		/// Both patterns need at least one character, so an empty string fails the value check
		/// before any length check runs.
		/// </summary>
		private static readonly Regex ms_regexDecNumber = new Regex("^[0-9]+$");
		private static readonly Regex ms_regexHexNumber = new Regex("^[0-9A-Fa-f]+$");

		private const int kDefaultSocketBufferSize = 40960;
		private const double kSocketBufferSizeMultiplier = 2.5;

		/// <summary>
		/// Keyed by a card type name, matched exactly and case-sensitively; names not in the table
		/// fall back to kDefaultSocketBufferSize.
		/// </summary>
		private static readonly Dictionary<string, int> ms_socketBufferSizes = new Dictionary<string, int>
		{
			{ "XT80", 4096000 },
			{ "XT80-V2", 4096000 },
			{ "Tokaido10G", 1433600 },
			{ "Tokaido40G", 6144000 },
			{ "PerfectStorm 10GE8", 1433600 },
			{ "PerfectStorm 40GE2", 6144000 },
			{ "PerfectStorm 10GE8NG", 1433600 },
			{ "TK040001", 1433600 },
			{ "PerfectStorm 40GE2NG", 6144000 },
			{ "TK030001", 6144000 },
			{ "TK090001", 6144000},
		};

        public class InvalidIpAddressException : ValidationException
        {
            private readonly String m_message;

            public InvalidIpAddressException(PropertyString property, String comment, String ipType)
            {
                // The message is built once, when the exception is created, and Message returns
                // that text in place of the base message.
                m_message = property.schema.Help + " is not a valid " + ipType + " address, " + comment;
            }

            public override String Message
            {
                get
                {
                    return m_message;
                }
            }
        }

		public static bool IsDecimalNumber(String str)
		{
			return ms_regexDecNumber.IsMatch(str);
		}

		public static bool IsHexNumber(String str)
		{
			return ms_regexHexNumber.IsMatch(str);
		}

		public static void ValidateNumber(PropertyString property, int maxLength)
		{
			if(!IsDecimalNumber(property.Value))
				throw new ValidationException(String.Format("'{0}' has invalid value. It must be a decimal number with no more than {1} digits.", 
						property.schema.Help, maxLength));
			if(property.Value.Length > maxLength)
				throw new ValidationException(String.Format("'{0}' has invalid length. It must be a decimal number with no more than {1} digits.", 
						property.schema.Help, maxLength));
		}

		public static void ValidateNumber(PropertyString property, int minLength, int maxLength)
		{
			if(!IsDecimalNumber(property.Value))
				throw new ValidationException(String.Format("'{0}' has invalid value. It must be a decimal number with {1} to {2} digits.", 
						property.schema.Help, minLength, maxLength));
			// The digit check runs first, so a value such as "12a" is reported as having an
			// invalid value even if its length is also wrong.
			if(property.Value.Length > maxLength || property.Value.Length < minLength)
				throw new ValidationException(String.Format("'{0}' has invalid length. It must be a decimal number with {1} to {2} digits.", 
						property.schema.Help, minLength, maxLength));
		}

		public static void ValidateHexNumber(PropertyString property, int maxLength)
		{
			if(!IsHexNumber(property.Value))
				throw new ValidationException(String.Format("'{0}' has invalid value. It must be a hexadecimal number with no more than {1} digits.", 
						property.schema.Help, maxLength));
			if(property.Value.Length > maxLength)
				throw new ValidationException(String.Format("'{0}' has invalid length. It must be a hexadecimal number with no more than {1} digits.", 
						property.schema.Help, maxLength));
		}

		public static void ValidateHexNumber(PropertyString property, int minLength, int maxLength)
		{
			if(!IsHexNumber(property.Value))
				throw new ValidationException(String.Format("'{0}' has invalid value. It must be a hexadecimal number with {1} to {2} digits.", 
						property.schema.Help, minLength, maxLength));
			if(property.Value.Length > maxLength || property.Value.Length < minLength)
				throw new ValidationException(String.Format("'{0}' has invalid length. It must be a hexadecimal number with {1} to {2} digits.", 
						property.schema.Help, minLength, maxLength));
		}

		public static void ValidateQoS(bool invalidCondition, object value, object field, string message)
		{
			if(invalidCondition)
			{
				throw new ValidationException(String.Format("Invalid value '{0}' for QoS parameter '{1}'. {2}", value, field, message));
			}
		}

		private static void ValidateIPv4Address(PropertyString property)
		{
			string value = property.Value;

			string message = IpV4.IsValidAddress(value);
			if(!String.IsNullOrEmpty(message))
				throw new InvalidIpAddressException(property, message, "IPv4");

			// AddressToLong is called again for each check; the address has already passed
			// IsValidAddress, so the conversion works on a well-formed value.
			if(IpV4.AddressToLong(value) == 0)
				throw new InvalidIpAddressException(property, "null addresses are not allowed.", "IPv4");

			if(IpV4.AddressToLong(value) == 0x7F000001)
				throw new InvalidIpAddressException(property, "localhost (127.0.0.1) is not allowed.", "IPv4");

			if(IpV4.AddressToLong(value) == 0xFFFFFFFF)
				throw new InvalidIpAddressException(property, "broadcast addresses are not allowed.", "IPv4");

			if(IpV4.IsMulticastAddress(IpV4.AddressToLong(value)))
				throw new InvalidIpAddressException(property, "multicast addresses are not allowed.", "IPv4");
		}

		private static void ValidateIPv6AddressRange(PropertyString property, int count)
		{
			string value = property.Value;

			string message = IpV6.IsValidAddress(value);
			if(!String.IsNullOrEmpty(message))
				throw new InvalidIpAddressException(property, message, "IPv6");

			// Only the first address and the last one (start + count - 1) are checked, not the
			// ones between them; with count 1 both checks test the same address.
			UInt128 start = IpV6.AddressToNumber(value);

			if(IpV6.IsLinkLocalAddress(start))
				throw new InvalidIpAddressException(property, "link-local addresses are not allowed.", "IPv6");
			if(IpV6.IsSiteLocalAddress(start))
				throw new InvalidIpAddressException(property, "site-local addresses are not allowed.", "IPv6");

			start += ((UInt128)(count - 1));

			if(IpV6.IsLinkLocalAddress(start))
				throw new InvalidIpAddressException(property, "some addresses are link-local.", "IPv6");
			if(IpV6.IsSiteLocalAddress(start))
				throw new InvalidIpAddressException(property, "some addresses are site-local.", "IPv6");
		}

		public static void ValidateIpAddressRange(PropertyString property, string ipType, int count)
		{
			// Only the exact string "IPv4" selects the IPv4 check, which ignores count; any other
			// ipType is treated as IPv6.
			if(ipType == "IPv4")
				ValidateIPv4Address(property);
			else
				ValidateIPv6AddressRange(property, count);
		}

		public static void ValidateAndReturnTimeZone(PropertyString property, out int timeZoneInQuarters, out int timeZone)
		{
			string tzValue = property.Value.Trim();
			int sign = 1;
			int hours = 0;
			int minutes = 0;

			// The length check runs before tzValue[0] is read, so an empty value throws a
			// validation error instead of an index error. It checks the untrimmed value, so
			// leading or trailing spaces count toward the 6 characters; a value of spaces alone
			// has an invalid format.
			ValidateLength(property, 1, 6);
			// Reached only when the value is all spaces, because ValidateLength has already
			// rejected an empty value.
			if(tzValue.Length == 0)
				throw new ValidationException(
					property.schema.Description + " has invalid format: " + property.Value + "; valid format is [+|-]HH[:MM]");
			if(tzValue[0] == '-')
				sign = -1;
			// After the sign is taken off, "+05:30" leaves "05:30" and "-3" leaves "3"; a value
			// with no colon is read as whole hours.
			if(tzValue[0] == '-' || tzValue[0] == '+')
				tzValue = tzValue.Substring(1);
			int index = tzValue.IndexOf(':');
			if (index < 0)
			{
				if (!Int32.TryParse(tzValue, out hours)) 
				{
					throw new ValidationException(
						property.schema.Description + " has invalid format: " + property.Value + "; valid format is [+|-]HH[:MM]");
				}
			} 
			else 
			{
				if (!Int32.TryParse(tzValue.Substring(0, index), out hours)) 
				{
					throw new ValidationException(
						property.schema.Description + " has invalid format: " + property.Value + "; valid format is [+|-]HH[:MM]");
				}
				if (!Int32.TryParse(tzValue.Substring(index + 1), out minutes)) 
				{
					throw new ValidationException(
						property.schema.Description + " has invalid format: " + property.Value + "; valid format is [+|-]HH[:MM]");
				}
			}
			hours = hours * sign;
			// Checks the signed hours, so "-00:30" passes as zero hours, and minutes keep no sign
			// of their own. Only whole quarter hours are accepted, and none past 14:00 or -12:00.
			if(hours > 14 || hours < -12 || minutes < 0 || minutes > 59 || minutes % 15 != 0 || ((hours == 14 || hours == -12) && minutes != 0))
				throw new ValidationException(
						property.schema.Description + " has invalid time zone: " + property.Value + "; valid interval is between -12:00 and 14:00");
			// Dividing by sign gives the unsigned count of quarter hours. For "-03:15", hours is
			// -3, so index = -12 / -1 + 15 / 15 = 13 and timeZoneInQuarters = -13.
			index = hours*4/sign + minutes/15;
			timeZoneInQuarters = index*sign;
			// The ones digit and the tens digit of the quarter count are swapped and the result is
			// read as hex, which puts the ones digit in the high nibble. For 13, "31" gives 0x31 =
			// 49; for "+05:30", 22 gives "22" = 0x22 = 34.
			Int32.TryParse(String.Format("{0}{1}", index%10, index/10), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out index);
			if(sign == -1)
				index = index | 0x8;
			timeZone = index;
		}

		public static string GetTimeZoneFromNumber(int timezone)
		{
			string tzValue = String.Empty;
			int hours = 0;
			// Reverses the packing: the high nibble holds the ones digit, and the low nibble holds
			// the tens digit plus the sign bit. For 57, value = 3, tens = 9, so the sign is
			// negative and tens becomes 1.
			int value = timezone >> 4;
			int tens = timezone & 0x0F;
			int sign = tens >> 3 == 0 ? 1 : -1;
			tens &= 0x07;
			// For 57 this gives 13 quarters, so hours / 4 = 3 and mins = 15, which yields "-3:15".
			hours = 10*tens + value;
			int mins = hours % 4 * 15;
			// Positive whole hours come back as a bare number with no sign and no minutes; for
			// example 2 gives "5". Minutes are not zero-padded, so 34 gives "+5:30" and a negative
			// whole hour gives "-3:0".
			if(mins == 0 && sign == 1)
				tzValue = (hours / 4).ToString();
			else
				tzValue = String.Format("{0}{1}:{2}", sign == -1 ? "-" : "+", hours / 4, mins);
			return tzValue;
		}

		public static void ValidateLength(PropertyString property, int minLength, int maxLength)
		{
			// The length is taken on the raw Value, including any spaces around it.
			if(property.Value.Length < minLength || property.Value.Length > maxLength)
				throw new ValidationException(String.Format("'{0}' has invalid length. Valid length is between {1} to {2}.", 
						property.schema.Description, minLength, maxLength));
		}

		public static string IncrementIPv4Address(string address, UInt128 count)
		{
			// The address is turned into a number, count is added, and the result is turned back
			// into an address; carrying over octet boundaries follows from this arithmetic.
			return IpV4.NumberToAddress(IpV4.AddressToNumber(address) + count);
		}

		public static string IncrementIPv6Address(string address, UInt128 count)
		{
			return IpV6.NumberToAddress(IpV6.AddressToNumber(address) + count);
		}

		/// <summary>
		/// Maps each known spec name to an index from 0 to 4 by exact, case-sensitive match; any
		/// other name throws.
		/// </summary>
		public static int GetSpecVersion( string i_tsVersion )
		{
			if(i_tsVersion.Equals("JUNE2009_SPEC"))
				return 0;

			if(i_tsVersion.Equals("DECEMBER2009_SPEC"))
				return 1;

			if(i_tsVersion.Equals("DECEMBER2010_SPEC"))
				return 2;

			if(i_tsVersion.Equals("DOCOMO_DECEMBER2010_SPEC"))
				return 3;

			if(i_tsVersion.Equals("MARCH2014_SPEC"))
				return 4;

			throw new ValidationException( "Unspecified GTPv1 version {0}", i_tsVersion );
		}

		public static bool IsDualStackSupported(string i_tsVersion)
		{
			// Only the two names below return false, so unknown names count as supporting dual
			// stack.
			if(i_tsVersion.Equals("JUNE2009_SPEC"))
				return false;

			if(i_tsVersion.Equals("DECEMBER2009_SPEC"))
				return false;

			return true;
		}

		public static bool IsContentEnabledInRegistry( string regKeyName, string regKeyValue )
		{
			// A missing subkey, a missing value or a value that is not a string all give false;
			// the match is an exact, ordinal comparison.
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Ixlevik\Wireless"))
			{
				if (key == null)
					return false;
				string value = key.GetValue(regKeyName) as string;
				return value != null && value.Equals(regKeyValue);
			}
		}

        public static object GetSvSession()
        {
            Type sessionManagerType = PackageManager.GetType("Ixlevik.Valdelin.StatViewer.SessionManager");
            if (sessionManagerType == null) return null;

            Type sessionType = PackageManager.GetType("Ixlevik.Valdelin.StatViewer.Session");
            if (sessionType == null) return null;

            // Looks up a public static GetInstance that takes a Session by reference. Null is
            // returned if either type or the method cannot be found.
            MethodInfo info = sessionManagerType.GetMethod("GetInstance",
                BindingFlags.Public | BindingFlags.Static,
                null,
                new Type[1] { sessionType.MakeByRefType() },
                null);
            if (info == null) return null;

            Object[] args = new Object[1] { null };
            // Reflection writes the by-ref parameter back into the args array, so args[0] holds
            // the session after the call.
            info.Invoke(null, args);

            return args[0];
        }

		public static void GetSvPollingInterval(ref uint pollingInterval)
		{
            try {
                // Reading frequency is resolved at run time. If the member is missing or the cast
                // fails, the exception is swallowed and the caller's pollingInterval is left
                // unchanged, so the caller's starting value acts as the default.
                dynamic svSession = GetSvSession();
                if (svSession != null)
                {
                    pollingInterval = (uint)(svSession.frequency);
                }
			}
			catch
			{
			}
		}

		public static int GetMinSocketBufferSize(IList rangeList, PortDescription portDescription)
		{
			int minValue = Int32.MaxValue;
			// A null port description looks up an empty name, which is not in the table, so the
			// default size is used.
			string chassisType = portDescription != null ? portDescription.cardTypeName : string.Empty;
			int value;
			if (!ms_socketBufferSizes.TryGetValue(chassisType, out value))
				value = kDefaultSocketBufferSize;
			if (rangeList == null)
				return (int)(value * kSocketBufferSizeMultiplier);
			// Each element is cast to RangeBase. If no range is enabled, or the list is empty, the
			// result stays Int32.MaxValue.
			foreach(RangeBase range in rangeList)
			{
				if (range.enabled)
				{
					// Ranges with more than 100 entries get the base size and smaller ones get 2.5
					// times it. For a Tokaido10G card, a 50-entry range gives 3584000 and a
					// 200-entry range gives 1433600, so the minimum returned is 1433600.
					int rangeBufferSize = range.Count > 100 ? value : (int)(value * kSocketBufferSizeMultiplier);
					if (rangeBufferSize < minValue)
						minValue = rangeBufferSize;
				}
			}
			return minValue;
		}
	}
}
