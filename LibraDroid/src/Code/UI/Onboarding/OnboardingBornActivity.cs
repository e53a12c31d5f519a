/*
 * Runs one onboarding step that collects a birth date from a DatePicker. Previous runs the view
 * model's PrevCommand. Next copies the picker's date into ViewModel.BirthDate and then runs
 * NextCommand, so the view model already holds the chosen date when it moves on. When the view
 * model reports a BirthDate change, the picker is set from it, which keeps the picker and the view
 * model in step in both directions.
 */
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Libra.Core.ViewModel.Onboarding;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", MainLauncher = false, Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingBornActivity : LibraActivityBase<IOnboardingBornViewModel>
    {
        private DatePicker _bornDatePicker;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.onboarding_born);

            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.AccelerateDecelerate);
            _bornDatePicker = FindViewById<DatePicker>(Resource.Id.onboarding_born_datepicker);

            var toolbarLine = FindViewById<View>(Resource.Id.toolbarLine);
            toolbarLine.SetBackgroundResource(Resource.Mipmap.toolbarBack);

            var prevButton = FindViewById<Button>(Resource.Id.onboarding_previous_button);
            prevButton.Click += (sender, e) =>
            {
                ViewModel?.PrevCommand?.Execute();
            };

            var nextButton = FindViewById<Button>(Resource.Id.onboarding_next_button);
            nextButton.Click += (sender, e) =>
            {
                // Must come before NextCommand, because the command reads the date the view model
                // holds.
                ViewModel.BirthDate = _bornDatePicker.DateTime;
                ViewModel?.NextCommand?.Execute();
            };
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only BirthDate is handled here; other property changes leave the picker untouched.
            if (e.PropertyName == nameof(ViewModel.BirthDate))
            {
                _bornDatePicker.DateTime = ViewModel.BirthDate;
            }
        }
    }
}
