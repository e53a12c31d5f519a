/*
 * Shows the result of onboarding. On activation it reads the saved profile, records the
 * onboarding-ended analytics event, and exposes the recommended daily energy intake plus a sample
 * intake at three quarters of it. GetStartedCommand navigates back to the home view model.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using System;
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Service;
	using static Service.Analytics.Abstractions;
	using Home;

	public class OnboardingDoneViewModel : BaseViewModel, IOnboardingDoneViewModel
	{
		private readonly IProfileService _profileService;
		private readonly IAnalyticsService _analyticsService;

		private int _dailyRecommendedIntake;
		private int _exampleCurrentIntake;

		public OnboardingDoneViewModel(IProfileService profileService, INavigation navigation, IAnalyticsService analyticsService)
		{
			_profileService = profileService;
			_analyticsService = analyticsService;

			GetStartedCommand = new RelayCommand(() =>
			{
				navigation?.NavigateBack<IHomeViewModel>();
			});
		}

		public RelayCommand GetStartedCommand { get; }

		public int DailyRecommendedIntake
		{
			get => _dailyRecommendedIntake;
			private set
			{
				_dailyRecommendedIntake = value;
				NotifyPropertyChanged();
			}
		}

		public int ExampleCurrentIntake
		{
			get => _exampleCurrentIntake;
			private set
			{
				_exampleCurrentIntake = value;
				NotifyPropertyChanged();
			}
		}

		public override async void OnActivated()
		{
			base.OnActivated();

			var profile = await _profileService.GetProfile();
			if (profile == null)
			{
				return;
			}

			// The event is tracked on every activation that finds a profile, so revisiting this
			// screen records it again.
			_analyticsService?.TrackEvent(Event.OnboardingEnded);

			DailyRecommendedIntake = (int)Math.Round(profile.CalculateDailyEnergyIntake());
			// The sample works from the already rounded intake and uses Math.Round's default
			// round-half-to-even rule: 2150 gives 1612.5, which rounds to 1612.
			ExampleCurrentIntake = (int)Math.Round(DailyRecommendedIntake * 0.75);
		}
	}
}
