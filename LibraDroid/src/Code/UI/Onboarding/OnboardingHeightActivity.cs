/*
 * Runs the onboarding step that reads the user's height as a whole number. Next parses the text.
 * On success it stores the value in ViewModel.Height and runs NextCommand. On failure it shows a
 * toast through an IPlatformService, resolved at click time, and the screen stays put. When the
 * view model reports a Height change, the value is written back to the field. OnResume focuses the
 * field and raises the keyboard.
 */
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Libra.Core.Service;
using Libra.Core.ViewModel.Onboarding;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", MainLauncher = false, Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingHeightActivity : LibraActivityBase<IOnboardingHeightViewModel>
    {
        private EditText _heightEditText;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.onboarding_height);

            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.AccelerateDecelerate);
            _heightEditText = FindViewById<EditText>(Resource.Id.onboarding_height_input_edittext);

            var toolbarLine = FindViewById<View>(Resource.Id.toolbar_line);
            toolbarLine.SetBackgroundResource(Resource.Mipmap.toolbarBack);

            var prevButton = FindViewById<Button>(Resource.Id.onboarding_previous_button);
            prevButton.Click += (sender, e) =>
            {
                ViewModel?.PrevCommand?.Execute();
            };

            var nextButton = FindViewById<Button>(Resource.Id.onboarding_next_button);
            nextButton.Click += (sender, e) =>
            {
                // int.TryParse rejects empty text, decimals such as "180.5" and values outside the
                // int range. "180" yields 180, and a leading sign is accepted, so "-5" also gets
                // through.
                if (int.TryParse(_heightEditText.Text, out int height))
                {
                    ViewModel.Height = height;
                    ViewModel?.NextCommand?.Execute();
                }
                else
                {
                    var platformService = MvvmMobile.Core.Mvvm.Api.Resolver.Resolve<IPlatformService>();
                    // Passes the resource name as a string rather than a resource id.
                    platformService.ShowToast("onboarding_height_input_error");
                }
            };
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so the keyboard comes back when the user returns to this step.
            _heightEditText.SetFocusAndShowKeyboard(this);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Height))
            {
                // A height of 0 or less clears the field instead of showing a number, for example
                // when no height is set yet.
                _heightEditText.Text = ViewModel.Height > 0 ? ViewModel.Height.ToString() : string.Empty;
            }
        }
    }
}
