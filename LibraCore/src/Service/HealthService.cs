/*
 * Holds a generic result wrapper for platform health reads, carrying success and write-permission
 * flags, together with the Bluetooth identifiers of a kitchen scale.
 */
using Libra.Core.Model;

namespace Libra.Core.Service
{
    public class PlatformHealthResponse<T>
    {
        public bool Success { get; set; }

        public bool CanWrite { get; set; }

        public T Value { get; set; }
    }

    public class ScaleConfiguration
    {
        public const int KitchenScaleServiceUUID = 0x780A;

        public const string KitchenScaleServiceUUIDString = "780A";

        public const int KitchenScaleCharacteristicUUID = 0x8AA2;

        public const string KitchenScaleCharacteristicUUIDString = "8AA2";

        /// <summary>
        /// The standard Client Characteristic Configuration descriptor, in full 128-bit form on the
        /// Bluetooth base UUID. Writing it turns characteristic notifications on.
        /// </summary>
        public const string CharacteristicUpdateNotificationDescriptorUUID =
            "00002902-0000-1000-8000-00805f9b34fb";
    }
}
