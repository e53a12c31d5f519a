/*
 * Calls the supplied action only when a trim-memory call reports the UI-hidden level; the
 * configuration and low-memory callbacks do nothing.
 */
using System;
using Android.Content;
using Android.Content.Res;

namespace Libra.Droid.Code.Common.Helper
{
    public class MemoryHandler : Java.Lang.Object, IComponentCallbacks2
    {
        private readonly Action _onEnteredBackground;

        public MemoryHandler(Action onEnteredBackground)
        {
            _onEnteredBackground = onEnteredBackground;
        }

        public void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public void OnLowMemory()
        {
        }

        public void OnTrimMemory(TrimMemory level)
        {
            // UiHidden is reported when all of the app's UI goes out of view, so it serves as the
            // background signal.
            if (level == TrimMemory.UiHidden)
            {
                _onEnteredBackground?.Invoke();
            }
        }
    }
}
