/*
 * Runs the main screen: a toolbar with a title and carb, fat and protein meters sits above a
 * content frame, and a bottom navigation bar swaps fragments into that frame. Each fragment is
 * built with callbacks into this activity, so fragments drive the toolbar title, meter visibility
 * and meter values without touching these views. Each meter update sets its maximum from the view
 * model's daily intake calculation at that moment. OnCreate caches the views and shows the food
 * fragment first. OnDestroy unhooks the navigation handler and clears the cached views, and the
 * meter updaters check for that cleared state before using them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Libra.Core.ViewModel.Home;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;
using Libra.Droid.Code.UI.Food;
using Libra.Droid.Code.UI.Journal;
using Libra.Droid.Code.UI.Profile;
using MvvmMobile.Core.Mvvm;
using MvvmMobile.Droid.Navigation;
using MvvmMobile.Droid.View;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Libra.Droid.Code.UI.Home
{
    [Activity(Label = "@string/app_name", MainLauncher = false, Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomeActivity : LibraActivityBase<IHomeViewModel>
    {
        /// <summary>
        /// Filled in OnCreate and set to null in OnDestroy; only the three meter updaters check for
        /// null before use.
        /// </summary>
        private BottomNavigationView _bottomNavigationView;
        private Toolbar _toolbar;
        private TextView _toolbarTitleTextView;
        private RelativeLayout _toolbarMetersContainer;
        private ProgressBar _carbsProgressBar;
        private TextView _carbsProgressBarTextView;
        private ProgressBar _fatProgressBar;
        private TextView _fatProgressBarTextView;
        private ProgressBar _proteinProgressBar;
        private TextView _proteinProgressBarTextView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.home);

            _toolbar = FindViewById<Toolbar>(Resource.Id.home_toolbar);
            _toolbarTitleTextView = FindViewById<TextView>(Resource.Id.home_toolbar_title_view);
            _toolbarMetersContainer = FindViewById<RelativeLayout>(Resource.Id.home_toolbar_progressbar_container);
            SetSupportActionBar(_toolbar);

            _carbsProgressBar = FindViewById<ProgressBar>(Resource.Id.carb_progress_bar);
            // The meters start empty with Max 0 until a fragment reports values through the
            // Update*Meter callbacks.
            _carbsProgressBar.Max = 0;
            _carbsProgressBar.Progress = 0;
            _carbsProgressBarTextView = FindViewById<TextView>(Resource.Id.carb_progress_bar_text_value);

            _fatProgressBar = FindViewById<ProgressBar>(Resource.Id.fat_progress_bar);
            _fatProgressBar.Max = 0;
            _fatProgressBar.Progress = 0;
            _fatProgressBarTextView = FindViewById<TextView>(Resource.Id.fat_progress_bar_text_value);

            _proteinProgressBar = FindViewById<ProgressBar>(Resource.Id.protein_progress_bar);
            _proteinProgressBar.Max = 0;
            _proteinProgressBar.Progress = 0;
            _proteinProgressBarTextView = FindViewById<TextView>(Resource.Id.protein_progress_bar_text_value);

            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.FadeIn);
            _bottomNavigationView = FindViewById<BottomNavigationView>(Resource.Id.navigation);

            // The unchecked and checked states map to the same colorOnSurface value, so item
            // labels keep one color whether or not their item is selected.
            var colorStateList = new ColorStateList(
                new[]
                {
                    new int[] { -global::Android.Resource.Attribute.StateChecked },
                    new int[] { global::Android.Resource.Attribute.StateChecked }
                },
                new[]
                {
                    (int)GetAttributeColor(_bottomNavigationView.Context, Resource.Attribute.colorOnSurface),
                    (int)GetAttributeColor(_bottomNavigationView.Context, Resource.Attribute.colorOnSurface)
                });

            // Icons are tinted directly with a SrcAtop color filter. ItemIconTintList is set to
            // null below so the view applies no tint of its own over these filters.
            for (var i = 0; i < _bottomNavigationView.Menu.Size(); i++)
            {
                var item = _bottomNavigationView.Menu.GetItem(i);
                item.Icon.SetColorFilter(new PorterDuffColorFilter(GetAttributeColor(_bottomNavigationView.Context, Resource.Attribute.colorOnSurface), PorterDuff.Mode.SrcAtop));
            }

            _bottomNavigationView.ForegroundTintList = null;
            _bottomNavigationView.ItemTextColor = colorStateList;
            _bottomNavigationView.ItemIconTintList = null;

            _bottomNavigationView.NavigationItemSelected += BottomNavigation_NavigationItemSelected;

            // The food fragment is the first screen and the only one given the three meter
            // callbacks.
            LoadFragment(new FoodFragment(SetTitle, SetMeterVisibillity, UpdateCarbsMeter, UpdateFatMeter, UpdateProteinMeter));
        }

        /// <summary>
        /// Resolves a theme attribute to a color, following references to the final value because
        /// resolveRefs is true, and reads TypedValue.Data as a packed ARGB int.
        /// </summary>
        private static Color GetAttributeColor(Context context, int attributeId)
        {
            var typedValue = new TypedValue();
            context.Theme.ResolveAttribute(attributeId, typedValue, true);
            return new Color(typedValue.Data);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, not only on create, so the back button stays hidden when the
            // user returns here from another screen.
            EnableBackButton(false);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The handler is removed before the field is cleared, because once the field is null
            // the view can no longer be reached to unsubscribe.
            if (_bottomNavigationView != null)
            {
                _bottomNavigationView.NavigationItemSelected -= BottomNavigation_NavigationItemSelected;
            }

            _bottomNavigationView = null;
            _toolbar = null;
            _toolbarTitleTextView = null;
            _toolbarMetersContainer = null;
            _carbsProgressBar = null;
            _carbsProgressBarTextView = null;
            _fatProgressBar = null;
            _fatProgressBarTextView = null;
            _proteinProgressBar = null;
            _proteinProgressBarTextView = null;
        }

        private void BottomNavigation_NavigationItemSelected(object sender, BottomNavigationView.NavigationItemSelectedEventArgs e)
        {
            // A null event or item gives null, which matches no case, so nothing is loaded. Each
            // selection builds a new fragment instance rather than reusing an earlier one.
            switch (e?.Item?.ItemId)
            {
                case Resource.Id.navigation_food:
                    LoadFragment(new FoodFragment(SetTitle, SetMeterVisibillity, UpdateCarbsMeter, UpdateFatMeter, UpdateProteinMeter));
                    break;
                case Resource.Id.navigation_journal:
                    // Journal and profile get only the title and visibility callbacks, so the
                    // meters keep whatever values the food fragment last set.
                    LoadFragment(new JournalFragment(SetTitle, SetMeterVisibillity));
                    break;
                case Resource.Id.navigation_profile:
                    LoadFragment(new ProfileFragment(SetTitle, SetMeterVisibillity));
                    break;
            }
        }

        private void SetTitle(string title)
        {
            _toolbarTitleTextView.Text = title;
        }

        private void SetMeterVisibillity(bool visible)
        {
            // Gone rather than Invisible, so the toolbar gives up the meters' space when they are
            // hidden.
            _toolbarMetersContainer.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void UpdateCarbsMeter(int carbs)
        {
            if (_carbsProgressBar == null || _carbsProgressBarTextView == null)
            {
                return;
            }

            // Max is set before Progress because ProgressBar clamps progress to max. The label
            // shows the intake itself: with a target of 250 and 300 carbs it shows 300.
            _carbsProgressBar.Max = ViewModel.CalculateDailyCarbIntake();
            _carbsProgressBar.Progress = carbs;
            // The label comes from a format resource filled with the raw intake, not with the
            // target or a percentage.
            _carbsProgressBarTextView.Text = string.Format(Resources.GetString(Resource.String.home_screen_carb_progress_value), carbs);
        }

        private void UpdateFatMeter(int fat)
        {
            if (_fatProgressBar == null || _fatProgressBarTextView == null)
            {
                return;
            }

            _fatProgressBar.Max = ViewModel.CalculateDailyFatIntake();
            _fatProgressBar.Progress = fat;
            _fatProgressBarTextView.Text = string.Format(Resources.GetString(Resource.String.home_screen_fat_progress_value), fat);
        }

        private void UpdateProteinMeter(int protein)
        {
            if (_proteinProgressBar == null || _proteinProgressBarTextView == null)
            {
                return;
            }

            _proteinProgressBar.Max = ViewModel.CalculateDailyProteinIntake();
            _proteinProgressBar.Progress = protein;
            _proteinProgressBarTextView.Text = string.Format(Resources.GetString(Resource.String.home_screen_protein_progress_value), protein);
        }

        /// <summary>
        /// Replaces whatever content_frame holds. If the resolved INavigation is not an
        /// AppNavigation, the cast gives null and only the fragment replace runs.
        /// </summary>
        private void LoadFragment(FragmentBase fragment)
        {
            if (fragment == null)
            {
                return;
            }

            var navigation = MvvmMobile.Core.Mvvm.Api.Resolver.Resolve<MvvmMobile.Core.Navigation.INavigation>() as AppNavigation;
            if (navigation != null)
            {
                // Keeps the navigation service's container id in step with the frame used for the
                // replace below.
                navigation.FragmentContainerId = Resource.Id.content_frame;
            }

            // Commit schedules the transaction, so the new fragment is attached after this method
            // returns, not during it.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
        }
    }
}
