/*
 * Lets a fragment hide the keyboard through its host activity.
 */
using Android.Support.V4.App;

namespace Libra.Droid.Code.Common.UI
{
    public static class FragmentExtensions
    {
        public static void HideKeyboard(this Fragment fragment)
        {
            fragment.Activity.HideKeyboard();
        }
    }
}
