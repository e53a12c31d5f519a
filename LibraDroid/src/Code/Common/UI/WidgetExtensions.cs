/*
 * Widget extensions for setting text color from a color resource and for focusing an edit text or
 * search view.
 */
using Android.App;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace Libra.Droid.Code.Common.UI
{
    public static class WidgetExtensions
    {
        public static void SetTextColor(this TextView self, int colorResourceId)
        {
            self.SetTextColor(new Color(ContextCompat.GetColor(Application.Context, colorResourceId)));
        }

        public static void SetFocusAndShowKeyboard(this EditText self, AppCompatActivity context)
        {
            self.RequestFocus();
            context.Window.SetSoftInputMode(SoftInput.StateVisible);
        }

        public static void SetFocusAndShowKeyboard(this Android.Support.V7.Widget.SearchView self, AppCompatActivity context)
        {
            // Turning off iconified mode expands the search view so its text field can take focus.
            self.SetIconifiedByDefault(false);
            self.RequestFocus();
        }
    }
}
