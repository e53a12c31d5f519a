/*
 * Edit text for use inside a TextInputLayout, which holds the hint itself. When an input
 * connection is created, the layout's hint is copied into the editor info so the input method
 * still receives one.
 */
using Android.Content;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Libra.Droid.Code.Common.UI
{
    public class TextInputAutoCompleteTextView : TextInputEditText
    {
        public TextInputAutoCompleteTextView(Context context) : base(context)
        {
        }

        public TextInputAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextInputAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
        {
            var inputConnection = base.OnCreateInputConnection(outAttrs);

            // With no connection there is nothing to describe, and a hint already set is kept
            // rather than replaced.
            if (inputConnection != null && outAttrs.HintText == null)
            {
                var parent = Parent;

                if (parent is TextInputLayout textInputLayout)
                {
                    outAttrs.HintText = new String(textInputLayout.Hint);
                }
            }

            return inputConnection;
        }
    }
}
