/*
 * Converts bit rates between integer values and one-octet codes in three bands with steps of 1, 8
 * and 64, and checks that a value lies on a step of its band. FromOctet and ToOctet undo each
 * other on such values, and value 0 is coded as 255.
 */
using System.IO;
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager.GTPNG
{
    public class BitRate
    {
        public static int FromOctet(byte br)
        {
            if (br >= 1 && br < 64)
            {
                return br;
            }

            if (br >= 64 && br < 128)
            {
                // For example, code 100 gives 64 + 36 * 8 = 352.
                return (64 + (br - 64) * 8);
            }

            if (br >= 128 && br < 255)
            {
                // Code 254 gives 576 + 126 * 64 = 8640, the largest value.
                return (576 + (br - 128) * 64);
            }

            if (br == 255)
            {
                return 0;
            }

            if (br == 0)
            {
                return -1;
            }

            throw new InvalidDataException("Bit rate value must be between 0 and 255.");
        }

        public static byte ToOctet(int value)
        {
            if (value == 0)
            {
                return 255;
            }
            if (value >= 1 && value < 64)
            {
                return (byte)value;
            }

            if (value >= 64 && value < 576)
            {
                // Integer division rounds down, so 352 and 359 both give 288 / 8 + 64 = 100.
                return (byte)((value - 64) / 8 + 64);
            }

            if (value >= 576 && value <= 8640)
            {
                return (byte)((value - 576) / 64 + 128);
            }
            // Values outside [0..8640] are coded as 0, which FromOctet decodes as -1.
            return 0;
        }

        public static void IsValid(long value, string fieldName)
        {
            if (value >= 0 && value < 64)
            {
                return;
            }
            if (value >= 64 && value < 576)
            {
                // The first argument is true when the value is off its band's step.
                GTPNGUtils.ValidateQoS(value % 8 != 0, value, fieldName,
                    "Values in range of [64..568] must be multiples of 8.");
                return;
            }

            if (value >= 576 && value <= 8640)
            {
                GTPNGUtils.ValidateQoS(value % 64 != 0, value, fieldName,
                    "Values in range of [576..8640] must be multiples of 64.");
                return;
            }

            GTPNGUtils.ValidateQoS(true, value, fieldName, "Bit rate value must be in [0..8640].");
        }

        public static void IsValid(PropertyInt property)
        {
            IsValid(property.Value, property.schema.Help);
        }
    }
}
