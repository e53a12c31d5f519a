/*
 * Collects the user's sex during onboarding through a two-button radio group. On Next, the checked
 * button is turned into a GenderTypes value and written to the view model before NextCommand runs.
 * If nothing is checked, a toast is shown and the step stays. Gender changes coming back from the
 * view model set the buttons, so a value stored earlier reappears when the user returns to this
 * screen.
 */
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm.Api;
using Libra.Core.ViewModel.Onboarding;
using Libra.Droid.Code.Common.Helper;
using Libra.Core.Service;
using Libra.Core.Model;
using Android.Views;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingSexActivity : LibraActivityBase<IOnboardingSexViewModel>
    {
        private RadioGroup _genderRadioGroup;
        private RadioButton _maleRadioButton;
        private RadioButton _femaleRadioButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Onboarding_Sex);
            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.slide_in_left);

            _genderRadioGroup = FindViewById<RadioGroup>(Resource.Id.onboarding_sex_radio_group);
            _maleRadioButton = FindViewById<RadioButton>(Resource.Id.onboarding_sex_radiobutton_male);
            _femaleRadioButton = FindViewById<RadioButton>(Resource.Id.onboarding_sex_radiobutton_female);

            var background = FindViewById<View>(Resource.Id.onboarding_sex_background_image);
            background.SetBackgroundResource(Resource.Drawable.OnboardingForestBackground);

            var prevButton = FindViewById<Button>(Resource.Id.onboarding_prev_button);
            prevButton.Click += (sender, e) => ViewModel?.PrevCommand?.Execute();

            var nextButton = FindViewById<Button>(Resource.Id.onboarding_next_button);
            nextButton.Click += (sender, e) =>
            {
                // RadioGroup reports -1 while no button is checked, and that is the only case
                // blocked here.
                if (_genderRadioGroup.CheckedRadioButtonId == -1)
                {
                    var platformService = Resolver.Resolve<IPlatformService>();
                    platformService.ShowToast("onboarding_sex_input_error");
                    return;
                }

                // With a check guaranteed, anything other than male is taken as female. Gender is
                // written before NextCommand runs, so the command sees the choice.
                ViewModel.Gender = _maleRadioButton.Checked ? GenderTypes.Male : GenderTypes.Female;
                ViewModel?.NextCommand?.Execute();
            };
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Gender))
            {
                // Both buttons are set explicitly; a Gender that is neither value leaves both
                // unchecked, and the group then reads -1 again.
                _maleRadioButton.Checked = ViewModel.Gender == GenderTypes.Male;
                _femaleRadioButton.Checked = ViewModel.Gender == GenderTypes.Female;
            }
        }
    }
}
