// Stand-in for Android.Views (views, view groups, the layout inflater, touch, the window and the
// menu), Android.Views.Animations and Android.Views.InputMethods, written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Transitions;
using Android.Util;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        /// <summary>The stand-in phone's screen width; dp are taken as px.</summary>
        internal const int ScreenWidth = 360;

        private static int _nextGeneratedId = 0x00100000;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public ViewGroup Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>From layout_width: a size, the parent's width for match_parent, the widest child for wrap_content.</summary>
        public int Width => LayoutParameters?.Width switch
        {
            null or ViewGroup.LayoutParams.MatchParent => Parent?.Width ?? ScreenWidth,
            ViewGroup.LayoutParams.WrapContent => (this as ViewGroup)?.Children
                .Where(c => c.LayoutParameters?.Width != ViewGroup.LayoutParams.MatchParent)
                .Select(c => c.Width).DefaultIfEmpty(0).Max() ?? 0,
            var width => width.Value
        };

        /// <summary>
        /// Equals Width in this stub, so it is known before any layout pass; in Android the
        /// measured width is only set by the measure pass and is 0 before it, and dp sizes are
        /// scaled by screen density rather than taken as px.
        /// </summary>
        public int MeasuredWidth => Width;

        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        public Android.Content.Res.ColorStateList ForegroundTintList { get; set; }

        public IBinder WindowToken => Window?.Token;

        public event EventHandler Click;

        internal string IdName { get; private set; }

        internal IOnTouchListener TouchListener { get; private set; }

        internal Window Window
        {
            get
            {
                var root = this;
                while (root.Parent != null) root = root.Parent;
                return (root as DecorView)?.Window;
            }
        }

        internal virtual bool IsClickable => Click != null;

        public void SetOnTouchListener(IOnTouchListener listener) => TouchListener = listener;

        public virtual bool RequestFocus()
        {
            // This stub gives focus to any view inside a window, whatever its Visibility or
            // Enabled state; Android's requestFocus returns false for a view that is not focusable
            // or not visible.
            if (Window == null) return false;

            Window.Focus = this;
            return true;
        }

        public virtual IInputConnection OnCreateInputConnection(EditorInfo outAttrs) => null;

        /// <summary>
        /// Only checks that the drawable's file exists and sets no background, unlike Android,
        /// which loads the drawable and makes it the view's background.
        /// </summary>
        public void SetBackgroundResource(int resid) => Context.Resources.DrawableFile(resid);

        /// <summary>Runs the animation to its end: from its start offset over its duration.</summary>
        public void StartAnimation(Animation animation) => animation.Start(Context.Device);

        public T FindViewById<T>(int id) where T : View
        {
            var view = Find(id);
            return view == null ? null : view as T
                ?? throw new InvalidCastException($"View {view.IdName} is a {view.GetType().Name}, not a {typeof(T).Name}.");
        }

        internal static int GenerateViewId() => _nextGeneratedId++;

        internal virtual View Find(int id) => Id == id ? this : null;

        internal virtual void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>Takes the attributes of the layout element this view was inflated from.</summary>
        internal virtual void Inflate(AttributeSet attrs)
        {
            IdName = attrs.IdName;
            if (IdName != null)
            {
                Id = attrs.Resources.IdOf("id", IdName);
            }

            Visibility = attrs.Get("visibility") switch
            {
                "invisible" => ViewStates.Invisible,
                "gone" => ViewStates.Gone,
                _ => ViewStates.Visible
            };
            Enabled = attrs.Get("enabled") != "false";
            attrs.CheckDrawable("background");
        }

        /// <summary>What the screen shows of the view after its name and type.</summary>
        internal virtual string Describe() =>
            (LayoutParameters is ViewGroup.MarginLayoutParams { LeftMargin: not 0 } margins ? $" margin={margins.LeftMargin}" : "")
            + (Enabled ? "" : " disabled");

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount => _children.Count;

        internal IReadOnlyList<View> Children => _children;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public virtual void AddView(View child) => AddView(child, _children.Count);

        public void AddView(View child, int index)
        {
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent.");
            }

            child.Parent = this;
            child.LayoutParameters ??= GenerateLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            _children.Insert(index, child);
        }

        public void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
            }
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children.ToList())
            {
                RemoveView(child);
            }
        }

        internal virtual LayoutParams GenerateLayoutParams(int width, int height) => new MarginLayoutParams(width, height);

        internal override View Find(int id) => base.Find(id) ?? _children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
        }
    }

    /// <summary>The root of an activity's window; SetContentView puts the layout into it.</summary>
    internal class DecorView : FrameLayout
    {
        public DecorView(Context context, Window window) : base(context)
        {
            Window = window;
            LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
        }

        internal new Window Window { get; }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        private LayoutInflater(Context context) => _context = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>Builds the views of Resources/layout/NAME.xml, NAME being the Resource.Layout constant's name.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(_context.Resources.Xml("layout", resource), root);
            if (root == null || !attachToRoot) return view;

            root.AddView(view);
            return root;
        }

        private View Create(XElement element, ViewGroup parent)
        {
            var resources = _context.Resources;
            var attrs = new AttributeSet(element, resources);
            if (element.Name.LocalName == "include")
            {
                return Create(resources.Xml("layout", resources.IdOf("layout", attrs.Reference("layout"))), parent);
            }

            var type = ViewType(element.Name.LocalName)
                ?? throw new InflateException($"Binary XML: error inflating class {element.Name.LocalName}");
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null
                ? Activator.CreateInstance(type, _context, attrs)
                : Activator.CreateInstance(type, _context));
            var layoutParams = parent?.GenerateLayoutParams(attrs.Size("layout_width"), attrs.Size("layout_height"))
                ?? new ViewGroup.MarginLayoutParams(attrs.Size("layout_width"), attrs.Size("layout_height"));
            if (layoutParams is ViewGroup.MarginLayoutParams margins)
            {
                margins.LeftMargin = attrs.Margin("layout_marginLeft") ?? attrs.Margin("layout_marginStart") ?? 0;
            }

            view.LayoutParameters = layoutParams;
            view.Inflate(attrs);
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                {
                    group.AddView(Create(child, group));
                }
            }

            return view;
        }

        /// <summary>
        /// A plain name is an Android widget or view; a dotted one a class of the support
        /// libraries or of the app, by its .NET name (the case of the namespace may differ).
        /// </summary>
        private Type ViewType(string name) => new[] { typeof(View).Assembly, _context.Device.Application.GetType().Assembly }
            .SelectMany(a => a.GetTypes())
            .Where(t => typeof(View).IsAssignableFrom(t))
            .FirstOrDefault(t => name.Contains('.')
                ? string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase)
                : t.FullName == "Android.Widget." + name || t.FullName == "Android.Views." + name);
    }

    /// <summary>The attributes of one layout element.</summary>
    internal class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        private const string ToolsNamespace = "http://schemas.android.com/tools";

        private readonly XElement _element;

        public AttributeSet(XElement element, Resources resources)
        {
            _element = element;
            Resources = resources;
        }

        public Resources Resources { get; }

        public string IdName => Reference("id");

        public string Get(string name) => _element.Attributes()
            .FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName != ToolsNamespace)?.Value;

        /// <summary>The name in "@type/name" or "@+id/name".</summary>
        public string Reference(string name) => Get(name)?.Split('/').Last();

        /// <summary>A literal, or a string resource for "@string/name".</summary>
        public string Text(string name) => Get(name) is string value ? Resources.Text(value) : null;

        public int? Int(string name) => Get(name) is string value ? int.Parse(value) : null;

        /// <summary>match_parent, wrap_content or a size such as 80dp (dp taken as px).</summary>
        public int Size(string name) => Get(name) switch
        {
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            _ => Margin(name) ?? ViewGroup.LayoutParams.WrapContent
        };

        public int? Margin(string name) =>
            float.TryParse(new string((Get(name) ?? "").TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()),
                System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var size)
                ? (int)size
                : null;

        /// <summary>An "@drawable/x" or "@mipmap/x" attribute needs its file.</summary>
        public void CheckDrawable(string name)
        {
            var value = Get(name);
            if (value != null && (value.StartsWith("@drawable/") || value.StartsWith("@mipmap/")))
            {
                var type = value.Substring(1, value.IndexOf('/') - 1);
                Resources.DrawableFile(Resources.IdOf(type, Reference(name)));
            }
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        private readonly List<IOnPreDrawListener> _preDrawListeners = new List<IOnPreDrawListener>();

        public void AddOnPreDrawListener(IOnPreDrawListener listener) => _preDrawListeners.Add(listener);

        /// <summary>
        /// Each listener's return value is ignored here; in Android a pre-draw listener that
        /// returns false cancels that draw.
        /// </summary>
        internal void DispatchOnPreDraw()
        {
            foreach (var listener in _preDrawListeners.ToList())
            {
                listener.OnPreDraw();
            }
        }

        public interface IOnPreDrawListener
        {
            bool OnPreDraw();
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action, float rawX, float rawY)
        {
            Action = action;
            RawX = rawX;
            RawY = rawY;
        }

        public MotionEventActions Action { get; }

        public float RawX { get; }

        public float RawY { get; }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DrawsSystemBarBackgrounds = int.MinValue
    }

    [Flags]
    public enum SoftInput
    {
        StateVisible = 4
    }

    public class Window : Java.Lang.Object
    {
        private View _focus;

        internal Window(Context activity)
        {
            Decor = new DecorView(activity, this);
        }

        public Transition EnterTransition { get; set; }

        internal WindowManagerFlags Flags { get; private set; }

        internal DecorView Decor { get; }

        internal Binder Token { get; } = new Binder();

        /// <summary>The focused view while it is still in this window.</summary>
        internal View Focus
        {
            get => _focus?.Window == this ? _focus : null;
            set => _focus = value;
        }

        internal SoftInput SoftInputMode { get; private set; }

        /// <summary>Set when the window comes to the front wanting the keyboard; the next frame shows it.</summary>
        internal bool KeyboardRequested { get; set; }

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
    }

    public interface IMenu
    {
        int Size();

        IMenuItem GetItem(int index);
    }

    public interface IMenuItem
    {
        int ItemId { get; }

        Drawable Icon { get; }
    }

    /// <summary>An item of Resources/menu/NAME.xml.</summary>
    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(XElement element, Resources resources)
        {
            var attrs = new AttributeSet(element, resources);
            IdName = attrs.IdName;
            ItemId = resources.IdOf("id", IdName);
            Title = attrs.Text("title");
            attrs.CheckDrawable("icon");
            // A blank Drawable stands for any icon attribute, where Android loads the named image.
            Icon = attrs.Get("icon") != null ? new Drawable() : null;
        }

        public int ItemId { get; }

        public Drawable Icon { get; }

        public string IdName { get; }

        public string Title { get; }
    }

    internal class Menu : Java.Lang.Object, IMenu
    {
        public Menu(IEnumerable<MenuItem> items) => Items = items.ToList();

        public List<MenuItem> Items { get; }

        public int Size() => Items.Count;

        public IMenuItem GetItem(int index) => Items[index];
    }
}

namespace Android.Views.Animations
{
    public class Transformation : Java.Lang.Object
    {
    }

    public abstract class Animation : Java.Lang.Object
    {
        private IAnimationListener _listener;

        public long Duration { get; set; }

        public long StartOffset { get; set; }

        public void SetAnimationListener(IAnimationListener listener) => _listener = listener;

        /// <summary>
        /// Gets only the raw fractions 0, 0.5 and 1 and an empty Transformation; Android passes the
        /// interpolator's output on every drawn frame and applies the Transformation's matrix and
        /// alpha to the view.
        /// </summary>
        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t)
        {
        }

        /// <summary>Three frames: at the start, half way through and at the end.</summary>
        internal void Start(Device device)
        {
            device.Post(() =>
            {
                _listener?.OnAnimationStart(this);
                ApplyTransformation(0, new Transformation());
            }, StartOffset);
            device.Post(() => ApplyTransformation(0.5f, new Transformation()), StartOffset + Duration / 2);
            device.Post(() =>
            {
                ApplyTransformation(1, new Transformation());
                _listener?.OnAnimationEnd(this);
            }, StartOffset + Duration);
        }

        public interface IAnimationListener
        {
            void OnAnimationStart(Animation animation);

            void OnAnimationEnd(Animation animation);
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
    }

    public interface IInputConnection
    {
    }

    public class EditorInfo : Java.Lang.Object
    {
        public Java.Lang.ICharSequence HintText { get; set; }
    }

    public class InputMethodManager : Java.Lang.Object
    {
        private readonly Device _device;

        internal InputMethodManager(Device device) => _device = device;

        /// <summary>Hides the keyboard if it serves a field of that window.</summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            if (windowToken == null || _device.KeyboardField?.WindowToken != windowToken) return false;

            _device.HideKeyboard();
            return true;
        }
    }
}
