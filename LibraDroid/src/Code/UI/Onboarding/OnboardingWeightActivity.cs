/*
 * Asks for the body weight as a whole number during onboarding. On Next the text is parsed; an
 * entry that cannot be parsed shows a toast and the step stays. Otherwise the number goes into
 * ViewModel.Weight before NextCommand runs. Weight changes from the view model refill the field,
 * and each resume gives it focus and the keyboard.
 */
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Libra.Droid.Code.Common.UI;
using Libra.Core.ViewModel.Onboarding;
using Libra.Core.Service;
using MvvmMobile.Core.Mvvm.Api;
using Libra.Droid.Code.Common.Helper;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingWeightActivity : LibraActivityBase<IOnboardingWeightViewModel>
    {
        private EditText _weightEditText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Onboarding_Weight);
            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.slide_in_left);

            _weightEditText = FindViewById<EditText>(Resource.Id.onboarding_weight_edittext_weight);

            var background = FindViewById<View>(Resource.Id.onboarding_weight_background_image);
            background.SetBackgroundResource(Resource.Drawable.OnboardingForestBackground);

            var prevButton = FindViewById<Button>(Resource.Id.onboarding_prev_button);
            prevButton.Click += (sender, e) => ViewModel?.PrevCommand?.Execute();

            var nextButton = FindViewById<Button>(Resource.Id.onboarding_next_button);
            nextButton.Click += (sender, e) =>
            {
                // int.TryParse rejects empty text, decimals such as "72.5" and values beyond the
                // int range. Entries such as "0" or "-5" pass this check and reach the view model
                // unchanged.
                if (!int.TryParse(_weightEditText.Text, out var weight))
                {
                    var platformService = Resolver.Resolve<IPlatformService>();
                    platformService.ShowToast("onboarding_weight_input_error");
                    return;
                }

                ViewModel.Weight = weight;
                ViewModel?.NextCommand?.Execute();
            };
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so returning from a later step puts the keyboard straight back
            // on the field.
            _weightEditText.SetFocusAndShowKeyboard(this);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Weight))
            {
                // A weight of 0 or less shows as an empty field rather than a number, while 70
                // shows "70".
                _weightEditText.Text = ViewModel.Weight > 0 ? ViewModel.Weight.ToString() : string.Empty;
            }
        }
    }
}
