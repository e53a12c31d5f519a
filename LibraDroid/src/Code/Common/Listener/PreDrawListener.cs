using System;
using Android.Views;

namespace Libra.Droid.Code.Common.Listener
{
    /// <summary>
    /// Runs the callback before every draw, when sizes known only after layout can be read. The
    /// callback hands back the view it read; the listener stays on for the next draws.
    /// </summary>
    public class PreDrawListener : Java.Lang.Object, ViewTreeObserver.IOnPreDrawListener
    {
        private readonly Func<View> _preDraw;

        public PreDrawListener(Func<View> preDraw)
        {
            _preDraw = preDraw;
        }

        /// <summary>
        /// True lets the draw go on.
        /// </summary>
        public bool OnPreDraw()
        {
            _preDraw?.Invoke();

            return true;
        }
    }
}
