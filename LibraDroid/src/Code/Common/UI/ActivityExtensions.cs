/*
 * Hides the soft keyboard for an activity through the input method manager.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;

namespace Libra.Droid.Code.Common.UI
{
    public static class ActivityExtensions
    {
        public static void HideKeyboard(this Activity activity)
        {
            // With no focused view there is no window token to pass.
            if (activity.CurrentFocus == null)
                return;

            var manager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            manager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, 0);
        }
    }
}
