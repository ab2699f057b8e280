/*
 * Encodes extended bit rates into one octet in three bands with steps of 100, 1000 and 2000, and
 * checks that a value is 0 or lies on a step of its band. The bands join so that the codes run
 * from 1 to 250 without gaps.
 */
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager.GTPNG
{
    public class BitRateEx
    {
        public static byte ToOctet(int value)
        {
            if (value == 0)
            {
                return 0;
            }

            if (value >= 8700 && value <= 16000)
            {
                // 8700 gives 100 / 100 = 1, and 16000 gives 74, where the next band continues.
                return (byte) ((value - 8600) / 100);
            }

            if (value >= 17000 && value <= 128000)
            {
                // 17000 gives 1 + 74 = 75 and 128000 gives 186; the last band starts at 187.
                return (byte)((value - 16000) / 1000 + 74);
            }

            if (value >= 130000 && value <= 256000)
            {
                return (byte)((value - 128000) / 2000 + 186);
            }

            // Values between or beyond the bands, such as 16500, are coded as 0, the same code as
            // value 0.
            return 0;
        }

        public static void IsValid(int value, string fieldName)
        {
            if (value == 0)
            {
                return;
            }

            if (value >= 8700 && value <= 16000)
            {
                GTPNGUtils.ValidateQoS(value % 100 != 0, value, fieldName,
                    "Values in range of [8700..16000] must be multiples of 100.");
                return;
            }

            if (value >= 17000 && value <= 128000)
            {
                GTPNGUtils.ValidateQoS(value % 1000 != 0, value, fieldName,
                    "Values in range of [17000..128000] must be multiples of 1000.");
                return;
            }

            if (value >= 130000 && value <= 256000)
            {
                GTPNGUtils.ValidateQoS(value % 2000 != 0, value, fieldName,
                    "Values in range of [130000..256000] must be multiples of 2000.");
                return;
            }

            GTPNGUtils.ValidateQoS(true, value, fieldName,
                "Bit rate value must be 0 or in one of the following ranges: [8700..16000] or [17000..128000] or [130000..256000].");
        }

        public static void IsValid(PropertyInt property)
        {
            IsValid((int)property.Value, property.schema.Help);
        }
    }
}
