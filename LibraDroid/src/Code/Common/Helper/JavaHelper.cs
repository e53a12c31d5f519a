/*
 * Builds Java UUIDs, either parsed from a string or from an integer placed in the high bits.
 */
using Java.Util;

namespace Libra.Droid.Code.Common.Helper
{
    public static class JavaHelper
    {
        public static UUID CreateUUID(int i)
        {
            long mostSigBits = 0x00001000;
            ulong leastSigBits = 9223372588214596859;
            // For example, i = 5 gives a high half of 0x0000000500001000 once shifted and
            // combined.
            long part3 = i & 0xFFFFFFFF;
            return new UUID(mostSigBits | (part3 << 32), (long) leastSigBits);
        }

        public static UUID CreateUUID(string s)
        {
            return UUID.FromString(s);
        }
    }
}
