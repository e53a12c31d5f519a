/*
 * Lets the user pick an activity level during onboarding by tapping one of five buttons. Each
 * button runs NextCommand with its own PhysicalActivityTypes value, so choosing and moving on take
 * one tap. The back and info buttons go to PrevCommand and ShowInfoCommand, and the shared next
 * button is hidden.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Libra.Droid.Code.Common.UI;
using Libra.Core.ViewModel.Onboarding;
using Libra.Core.Model;
using Android.Views;
using Libra.Droid.Code.Common.Helper;

namespace Libra.Droid.Code.UI.Onboarding
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingHowActiveActivity : LibraActivityBase<IOnboardingHowActiveViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Onboarding_HowActive);
            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.slide_in_left);

            var background = FindViewById<View>(Resource.Id.onboarding_howactive_background_image);
            background.SetBackgroundResource(Resource.Drawable.OnboardingForestBackground);

            var infoButton = FindViewById<ImageView>(Resource.Id.onboarding_howactive_info_button);
            infoButton.Click += (sender, e) => ViewModel?.ShowInfoCommand?.Execute();

            var prevButton = FindViewById<Button>(Resource.Id.onboarding_prev_button);
            prevButton.Click += (sender, e) => ViewModel?.PrevCommand?.Execute();

            var nextBtn = FindViewById<Button>(Resource.Id.onboarding_next_button);
            // Hidden because each level button below already runs NextCommand with its value, and
            // this screen keeps no separate selection for it to submit.
            nextBtn.Visibility = ViewStates.Gone;

            var calorieneureqBtn = FindViewById<Button>(Resource.Id.onboarding_howactive_calorieneu_button);
            // The buttons map in order to NotActiveAtAll, SlightlyActive, Moderate, Active and
            // VeryActive. Each handler passes its fixed value and keeps no state in the activity.
            calorieneureqBtn.Click += (sender, e) => ViewModel?.NextCommand?.Execute(PhysicalActivityTypes.NotActiveAtAll);

            var walkBtn = FindViewById<Button>(Resource.Id.onboarding_howactive_walk_button);
            walkBtn.Click += (sender, e) => ViewModel?.NextCommand?.Execute(PhysicalActivityTypes.SlightlyActive);

            var cyclingBtn = FindViewById<Button>(Resource.Id.onboarding_howactive_cycling_button);
            cyclingBtn.Click += (sender, e) => ViewModel?.NextCommand?.Execute(PhysicalActivityTypes.Moderate);

            var swimmingBtn = FindViewById<Button>(Resource.Id.onboarding_howactive_swim_button);
            swimmingBtn.Click += (sender, e) => ViewModel?.NextCommand?.Execute(PhysicalActivityTypes.Active);

            var runningBtn = FindViewById<Button>(Resource.Id.onboarding_howactive_run_button);
            runningBtn.Click += (sender, e) => ViewModel?.NextCommand?.Execute(PhysicalActivityTypes.VeryActive);
        }
    }
}
