/*
 * Converts a transfer delay between an integer value and a one-octet code, and validates values,
 * using three bands with steps of 10, 50 and 100 up to 4000. Code 0 and value 0 map to each other,
 * as do code 255 and value -1. Every check reports under the Name constant through
 * GTPNGUtils.ValidateQoS.
 */
using System.IO;

namespace Ixlevik.Valdelin.StackManager.GTPNG
{
    public class TransferDelay
    {
        public const string Name = "Transfer Delay";

        public static int FromOctet(byte value)
        {
            if (value == 0)
            {
                return 0;
            }
            if (value == 255)
            {
                return -1;
            }

            if (value >= 1 && value <= 15)
            {
                return value*10;
            }

            if (value >= 16 && value <= 31)
            {
                // Codes 16..31 give 200..950; for example, 27 gives 200 + 11 * 50 = 750.
                return (200 + (value - 16) * 50);
            }

            if (value >= 32 && value <= 62)
            {
                return (1000 + (value - 32) * 100);
            }

            // Codes 63 through 254 have no mapping and reach this throw.
            throw new InvalidDataException("Transfer Delay is a 6 bit value. It must be between 0 and 63.");
        }

        public static byte ToOctet(int value)
        {
            if (value == 0)
            {
                return 0;
            }
            if (value == -1)
            {
                return 255;
            }
            if (value >= 10 && value <= 150)
            {
                return (byte) (value/10);
            }

            if (value >= 200 && value <= 950)
            {
                // 750 gives 550 / 50 + 16 = 27; values off the step round down.
                return (byte)((value-200)/50 + 16);
            }

            if (value >= 1000 && value <= 4000)
            {
                return (byte)((value-1000)/100 + 32);
            }
            // Values in no band, such as 160 or 5000, are passed to ValidateQoS as invalid, and 0
            // is returned if that call returns.
            GTPNGUtils.ValidateQoS(true, value, Name, "Transfer Delay must be in range of [10..4000].");
            return 0;
        }

        public static void IsValid(int value)
        {
            if (value == 0)
            {
                return;
            }
            if (value == -1)
            {
                return;
            }
            if (value >= 10 && value <= 150)
            {
                GTPNGUtils.ValidateQoS(value%10 != 0, value, Name,
                    "Values in range of [10 .. 150] must be multiples of 10.");
                return;
            }

            if (value >= 200 && value <= 950)
            {
                GTPNGUtils.ValidateQoS(value % 50 != 0, value, Name,
                    "Values in range of [200 .. 950] must be multiples of 50.");
                return;
            }

            if (value >= 1000 && value <= 4000)
            {
                GTPNGUtils.ValidateQoS(value % 100 != 0, value, Name,
                    "Values in range of [1000 .. 4000] must be multiples of 100.");
                return;
            }

            // Values 1 to 9, 151 to 199 and 951 to 999 land here, as does anything above 4000 or
            // below -1.
            GTPNGUtils.ValidateQoS(true, value, Name, "Values must be in ranges [1..150] or [200..950] || [1000..4000].");
        }
    }
}
