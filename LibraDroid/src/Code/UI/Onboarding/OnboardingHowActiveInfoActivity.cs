/*
 * Shows the explanatory text for the activity-level step, sliding in from below, and closes
 * through CloseCommand. The text is not read at creation; it appears only when the view model
 * reports InfoText as changed.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Libra.Droid.Code.Common.UI;
using Libra.Core.ViewModel.Onboarding;
using System.ComponentModel;
using Libra.Droid.Code.Common.Helper;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingHowActiveInfoActivity : LibraActivityBase<IOnboardingHowActiveInfoViewModel>
    {
        private TextView _infoTextView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Onboarding_HowActive_Info);
            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.slide_in_up);

            _infoTextView = FindViewById<TextView>(Resource.Id.onboarding_howactive_info_textview);

            var closeBtn = FindViewById<Button>(Resource.Id.onboarding_howactive_info_next_button);
            closeBtn.Click += (sender, e) => ViewModel?.CloseCommand?.Execute();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored, so the label changes only when InfoText is
            // reported.
            if (e.PropertyName == nameof(ViewModel.InfoText))
            {
                _infoTextView.Text = ViewModel.InfoText;
            }
        }
    }
}
