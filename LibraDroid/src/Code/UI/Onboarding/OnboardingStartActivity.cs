/*
 * First onboarding screen, offering to start or to abort. Both routes go through the view model:
 * StartCommand is awaited and CancelCommand is not. The back key is redirected to CancelCommand as
 * well.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Libra.Droid.Code.Common.UI;
using Libra.Core.ViewModel.Onboarding;
using Libra.Droid.Code.Common.Helper;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingStartActivity : LibraActivityBase<IOnboardingStartViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Onboarding_Start);
            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.slide_in_left);

            var startBtn = FindViewById<Button>(Resource.Id.onboarding_start_start_button);
            startBtn.Click += async (sender, e) => await ViewModel?.StartCommand?.Execute();

            var abortBtn = FindViewById<Button>(Resource.Id.onboarding_start_abort_button);
            abortBtn.Click += (sender, e) => ViewModel?.CancelCommand?.Execute();
        }

        public override void OnBackPressed()
        {
            // Because base is not called, back does not finish the activity on its own; leaving is
            // up to CancelCommand.
            ViewModel?.CancelCommand?.Execute();
        }
    }
}
