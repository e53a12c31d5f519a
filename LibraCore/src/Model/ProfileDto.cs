/*
 * A Realm-stored profile record that keeps gender, activity level, height and weight as integers
 * and the birth date as a tick count. The Preserve attribute keeps each property from being
 * stripped by the linker.
 */
using Realms;

namespace Libra.Core.Model
{
    public class ProfileDto : RealmObject
    {
        [Preserve]
        public int Gender { get; set; }

        [Preserve]
        public long BirthDateTicks { get; set; }

        [Preserve]
        public int Height { get; set; }

        [Preserve]
        public int Weight { get; set; }

        [Preserve]
        public int PhysicalActivity { get; set; }
    }
}
