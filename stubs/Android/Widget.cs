// Stand-in for Android.Widget and Android.Text, written for this project.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>
    /// This class adds no check on the number of children; Android's ScrollView throws when a
    /// second direct child is added.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class TextView : View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>Every change is announced, the app's own as well as the user's.</summary>
        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? string.Empty;
                TextChanged?.Invoke(this, new TextChangedEventArgs(_text));
            }
        }

        public string Hint { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        internal Color TextColor { get; private set; }

        public void SetTextColor(Color color) => TextColor = color;

        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            Text = attrs.Text("text");
            Hint = attrs.Text("hint");
        }

        internal override string Describe() => (Text.Length > 0 ? $" \"{Text.Replace("\n", "\\n")}\"" : "") + base.Describe();
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool IsClickable => true;
    }

    public abstract class CompoundButton : Button
    {
        private bool _checked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual bool Checked
        {
            get => _checked;
            set => _checked = value;
        }

        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            Checked = attrs.Get("checked") == "true";
        }

        internal override string Describe() => base.Describe() + (Checked ? " checked" : "");
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>Checking one button of a group unchecks the others.</summary>
        public override bool Checked
        {
            get => base.Checked;
            set
            {
                base.Checked = value;
                if (value && Parent is RadioGroup group)
                {
                    foreach (var other in group.Children.OfType<RadioButton>().Where(b => b != this))
                    {
                        other.Checked = false;
                    }
                }
            }
        }

        /// <summary>A tap checks it; it cannot be unchecked by a tap.</summary>
        internal override void PerformClick()
        {
            Checked = true;
            base.PerformClick();
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>-1 when none is checked.</summary>
        public int CheckedRadioButtonId => Children.OfType<RadioButton>().FirstOrDefault(b => b.Checked)?.Id ?? NoId;

        /// <summary>A button without an id gets one, so that the group can name the checked one.</summary>
        public override void AddView(View child)
        {
            if (child is RadioButton && child.Id == NoId)
            {
                child.Id = GenerateViewId();
            }

            base.AddView(child);
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool IsClickable => true;

        /// <summary>
        /// Each call returns a new instance of a class with an empty body; on Android, EditText
        /// hands back a connection through which the keyboard edits the field's text.
        /// </summary>
        public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs) => new InputConnection();

        /// <summary>A tap puts the cursor into the field and brings up the keyboard.</summary>
        internal override void PerformClick()
        {
            RequestFocus();
            Context.Device.ShowKeyboard(this);
            base.PerformClick();
        }

        internal override string Describe() => (Text.Length == 0 && Hint != null ? $" hint \"{Hint}\"" : "") + base.Describe();

        private class InputConnection : Java.Lang.Object, IInputConnection
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal Color ColorFilter { get; private set; }

        public void SetColorFilter(Color color) => ColorFilter = color;

        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            attrs.CheckDrawable("src");
        }
    }

    public class ProgressBar : View
    {
        private int _max = 100;
        private int _progress;

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>A smaller maximum pulls the progress down with it.</summary>
        public int Max
        {
            get => _max;
            set
            {
                _max = Math.Max(0, value);
                _progress = Math.Min(_progress, _max);
            }
        }

        /// <summary>Clamped to 0…Max.</summary>
        public int Progress
        {
            get => _progress;
            set => _progress = Math.Clamp(value, 0, _max);
        }

        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            Max = attrs.Int("max") ?? 100;
            Progress = attrs.Int("progress") ?? 0;
        }

        internal override string Describe() => $" {Progress}/{Max}" + base.Describe();
    }

    public class DatePicker : View
    {
        private DateTime _dateTime = DateTime.Today;

        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>The date only; a change, the app's own as well as the user's, raises DateChanged.</summary>
        public DateTime DateTime
        {
            get => _dateTime;
            set
            {
                if (value.Date == _dateTime) return;

                _dateTime = value.Date;
                DateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler DateChanged;

        internal override string Describe() => $" {DateTime:yyyy-MM-dd}" + base.Describe();
    }

    /// <summary>
    /// Only Short is defined in this stub; Android's ToastLength also has Long.
    /// </summary>
    public enum ToastLength
    {
        Short = 0
    }

    public class Toast : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly string _text;

        private Toast(Context context, string text)
        {
            _context = context;
            _text = text;
        }

        /// <summary>
        /// The duration is ignored in this stub; on Android it sets how long the toast stays on
        /// screen.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);

        public void Show() => _context.Device.ShowToast(_text);
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) => Text = text;

        public string Text { get; }
    }
}

// A namespace reaches other assemblies only with a type in it.
namespace Android.Text.Method
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Text.Style
{
    internal static class NamespaceMarker
    {
    }
}
