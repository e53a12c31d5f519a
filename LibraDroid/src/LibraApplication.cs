/*
 * Sets up the app process at startup and tracks which activity is in front. OnCreate fills the
 * dependency container with the Android services, builds it, and maps each view model interface to
 * the activity or fragment that shows it. It then starts analytics and the service registered as
 * IRealmService. The class also receives lifecycle events for every activity. A resumed activity
 * becomes CurrentActivity, and if the memory handler has marked the app as backgrounded, a new
 * AppStarted event is logged.
 */
using System;

using Android;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Java.Lang;
using Libra.Core;
using Libra.Core.Service;
using Libra.Core.ViewModel.Food;
using Libra.Core.ViewModel.Home;
using Libra.Core.ViewModel.Onboarding;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.Service;
using Libra.Droid.Code.UI.Food;
using Libra.Droid.Code.UI.Home;
using Libra.Droid.Code.UI.Onboarding;
using Libra.Droid.Code.UI.Splash;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Droid;

namespace Libra.Droid
{
    [Application(Debuggable = false, ManageSpaceActivity = typeof(SplashActivity))]
    public class LibraApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Registered in OnCreate and unregistered in OnTerminate. Its callback is the only code in
        /// this class that sets _wasInBackground to true.
        /// </summary>
        private MemoryHandler _memoryHandler;

        /// <summary>
        /// Raised by the memory handler and cleared by the next OnActivityResumed, so each return
        /// from the background logs AppStarted once.
        /// </summary>
        private bool _wasInBackground;

        public LibraApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // All registrations must come before builder.Build(). The Resolver.Resolve calls below
            // depend on the built container and on the mappings.
            var builder = Core.Bootstrapper.Init();
            builder.RegisterSingleton<IAnalyticsService, AnalyticsService>();
            builder.RegisterSingleton<IPlatformService, PlatformService>();
            builder.RegisterSingleton<IPlatformHealthService, PlatformHealthService>();
            builder.RegisterSingleton<IScaleService, ScaleService>();

            MvvmMobile.Droid.Bootstrapper.SetupIoC(builder);

            builder.Build();
            MvvmMobile.Droid.Bootstrapper.Init(true);

            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IHomeViewModel, HomeActivity>();

            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IFoodViewModel, FoodFragment>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<ISearchFoodViewModel, SearchFoodActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IEnterFoodWeightViewModel, EnterFoodWeightActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IMealDetailsViewModel, MealDetailsActivity>();

            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingStartViewModel, OnboardingStartActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingSexViewModel, OnboardingSexActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingHeightViewModel, OnboardingHeightActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingWeightViewModel, OnboardingWeightActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingBornViewModel, OnboardingBornActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingHowActiveViewModel, OnboardingHowActiveActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingHowActiveInfoViewModel, OnboardingHowActiveInfoActivity>();
            MvvmMobile.Droid.Bootstrapper.AddViewMapping<IOnboardingDoneViewModel, OnboardingDoneActivity>();

            // The folder is held until the end of OnCreate, where it is passed to the
            // IRealmService Init together with the app version.
            var localAppFolder = Resolver.Resolve<IPlatformService>().GetLocalAppFolder();

            RegisterActivityLifecycleCallbacks(this);
            // Because of ?., analytics is skipped rather than throwing when Resolve returns null.
            Resolver.Resolve<IAnalyticsService>()?.Init();
            Resolver.Resolve<IAnalyticsService>()?.TrackEvent(Core.Service.Analytics.Abstractions.Event.AppStarted);

            _wasInBackground = false;
            // The lambda captures this instance, so the handler writes straight into this object's
            // flag.
            _memoryHandler = new MemoryHandler(() => _wasInBackground = true);

            RegisterComponentCallbacks(_memoryHandler);

            // The VersionName comes from the installed package info, with flags 0.
            var appVersion = Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionName;

            Resolver.Resolve<IRealmService>()?.Init(localAppFolder, appVersion);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();

            // This undoes the two registrations made in OnCreate.
            UnregisterComponentCallbacks(_memoryHandler);

            UnregisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            // The as cast gives null for an activity that is not an AppCompatActivity.
            // CurrentActivity is then cleared instead of keeping the previous activity.
            CurrentActivity = activity as AppCompatActivity;

            // If the handler set the flag while the app was hidden, the first resumed activity
            // clears it and logs AppStarted. Later resumes log nothing until the flag is set
            // again.
            if (_wasInBackground)
            {
                _wasInBackground = false;
                Resolver.Resolve<IAnalyticsService>()?.TrackEvent(Core.Service.Analytics.Abstractions.Event.AppStarted);
            }
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public AppCompatActivity CurrentActivity { get; private set; }

        /// <summary>
        /// This is only a stored flag; nothing in this class reads or sets it.
        /// </summary>
        public bool HasAskedForLocationPermissions { get; set; }
    }
}
