/*
 * Runs the last onboarding step, which shows the daily recommended intake in a heading and an
 * example intake on a progress meter. The screen takes no input: both numbers come from the view
 * model and are shown only when one of those two properties reports a change. The get-started
 * button runs GetStartedCommand.
 */
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Libra.Core.Service;
using Libra.Core.ViewModel.Onboarding;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", MainLauncher = false, Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingDoneActivity : LibraActivityBase<IOnboardingDoneViewModel>
    {
        private TextView _headingTextView;
        private ProgressBar _progressBar;
        private TextView _progressBarTextView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.onboarding_done);

            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.AccelerateDecelerate);
            // Views are cached here because the property-change handler writes to them later.
            _headingTextView = FindViewById<TextView>(Resource.Id.onboarding_done_heading);     
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progress_bar);
            _progressBarTextView = FindViewById<TextView>(Resource.Id.progress_bar_text_value);


            var getStarted = FindViewById<Button>(Resource.Id.onboarding_get_started_button);
            getStarted.Click += (sender, e) =>
            {
                ViewModel?.GetStartedCommand?.Execute();
            };
           
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to either property refreshes all four values, so the heading, bar and label
            // agree whichever value arrives first. For example, a recommended 2000 and an example
            // 1200 draw the bar 60% full, with a label showing 1200.
            if (e.PropertyName == nameof(ViewModel.DailyRecommendedIntake) || e.PropertyName == nameof(ViewModel.ExampleCurrentIntake))
            {
                _headingTextView.Text = string.Format(Resources.GetString(Resource.String.onboarding_done_headline), ViewModel.DailyRecommendedIntake);
                // The maximum is assigned before the progress here too, so a progress above the
                // old maximum is not clipped.
                _progressBar.Max = ViewModel.DailyRecommendedIntake;
                _progressBar.Progress = ViewModel.ExampleCurrentIntake;
                _progressBarTextView.Text = string.Format(Resources.GetString(Resource.String.progress_bar_cal_sub_text), ViewModel.ExampleCurrentIntake);
            }
        }
    }
}
