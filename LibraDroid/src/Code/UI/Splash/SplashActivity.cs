/*
 * Launcher screen that shows the splash layout with its enter transition. On resume, it gives the
 * app's navigation this activity as its context and moves on to the home view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Libra.Core.ViewModel.Home;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Droid.Navigation;
using System;
using System.Threading.Tasks;

namespace Libra.Droid.Code.UI.Splash
{
	[Activity(
		Label = "@string/app_name",
		MainLauncher = true,
		Icon = "@mipmap/icon",
		ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashActivity : LibraActivityBase
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_splash);
		
			ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.splash_transition);
		}

		protected override async void OnResume()
		{
			base.OnResume();

			((AppNavigation)Resolver.Resolve<INavigation>()).Context = this;

			// OnResume is async void, so the lifecycle call returns before this half-second delay
			// ends. Every resume starts the navigation to home again.
			await Task.Delay(500);
			var navigation = Resolver.Resolve<INavigation>();
			navigation?.NavigateTo<IHomeViewModel>();
		}
	}
}
