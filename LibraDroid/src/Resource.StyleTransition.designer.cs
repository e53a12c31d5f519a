#pragma warning disable 1591

namespace Libra.Droid {
    public partial class Resource {
        public partial class Style {
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Style() {
            }
        }
        public partial class Transition {
            
            // aapt resource value: 0x7f070000
            public const int fade = 2131230720;
            
            // aapt resource value: 0x7f070001
            public const int slide = 2131230721;
            static Transition() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Transition() {
            }
        }
    }
}
#pragma warning restore 1591
