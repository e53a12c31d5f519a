/*
 * Sets or clears a window's enter transition, inflating it from a transition resource id. Both
 * methods return early below Lollipop, where window transitions are unavailable, so callers need
 * no version check of their own.
 */
using Android.Content;
using Android.OS;
using Android.Transitions;
using Android.Views;

namespace Libra.Droid.Code.Common.Helper
{
    public static class ActivityHelper
    {
        public static void SetEnterTransition(Android.Views.Window window, Context context, int transitionId)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                return;

            window.EnterTransition = TransitionInflater.From(context).InflateTransition(transitionId);
        }

        public static void RemoveEnterTransition(Android.Views.Window window)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                return;

            window.EnterTransition = null;
        }
    }
}
