// Stand-in for Java's java.util.UUID as the Android API exposes it, written for this project:
// a 128-bit value from two 64-bit halves, read from the usual dashed hex form.
using System;

namespace Java.Util
{
    public sealed class UUID
    {
        private readonly long _mostSigBits;
        private readonly long _leastSigBits;

        public UUID(long mostSigBits, long leastSigBits)
        {
            _mostSigBits = mostSigBits;
            _leastSigBits = leastSigBits;
        }

        /// <summary>
        /// Reads the five dashed hex groups, e.g. 00002902-0000-1000-8000-00805f9b34fb.
        /// </summary>
        public static UUID FromString(string name)
        {
            var parts = name.Split('-');
            if (parts.Length != 5)
            {
                throw new ArgumentException("Invalid UUID string: " + name);
            }

            var group = Array.ConvertAll(parts, part => Convert.ToInt64(part, 16));
            return new UUID(group[0] << 32 | (group[1] & 0xFFFF) << 16 | group[2] & 0xFFFF,
                (group[3] & 0xFFFF) << 48 | group[4] & 0xFFFFFFFFFFFF);
        }

        public override bool Equals(object obj) =>
            obj is UUID other && other._mostSigBits == _mostSigBits && other._leastSigBits == _leastSigBits;

        public override int GetHashCode() => HashCode.Combine(_mostSigBits, _leastSigBits);
    }
}
