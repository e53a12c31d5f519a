// Stand-in for Android.Graphics, Android.Graphics.Drawables, Android.Util, Android.Transitions,
// Android.Manifest and Android.Resource (the platform's own constants), written for this project.
using Android.Content;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
        }
    }

    /// <summary>The platform's resources, not the app's.</summary>
    public static class Resource
    {
        public static class Attribute
        {
            public const int StateChecked = 0x010100a0;
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;

        public Color(int argb) => _argb = argb;

        public static explicit operator int(Color color) => color._argb;
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcAtop = 9
        }
    }

    public class PorterDuffColorFilter : ColorFilter
    {
        /// <summary>
        /// The color and mode are dropped in this stub; Android's filter tints what is drawn with
        /// that color by that mode.
        /// </summary>
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal ColorFilter ColorFilter { get; private set; }

        public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
    }

    /// <summary>Lines go to the device's log.</summary>
    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            Device.Current?.WriteLog($"{tag}: {msg}");
            // Always 0 here, where Android's Log.Info returns the number of bytes written.
            return 0;
        }
    }
}

namespace Android.Transitions
{
    public class Transition : Java.Lang.Object
    {
        internal Transition(string kind) => Kind = kind;

        /// <summary>The root element of Resources/transition/NAME.xml, e.g. fade or slide.</summary>
        internal string Kind { get; }
    }

    public class TransitionInflater : Java.Lang.Object
    {
        private readonly Context _context;

        private TransitionInflater(Context context) => _context = context;

        public static TransitionInflater From(Context context) => new TransitionInflater(context);

        public Transition InflateTransition(int resource) => new Transition(_context.Resources.Xml("transition", resource).Name.LocalName);
    }
}
