/*
 * Entry screen of onboarding. Activation logs the onboarding-started event, StartCommand picks the
 * first question, and CancelCommand leaves onboarding after asking the profile service for an
 * empty profile.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Service;
	using static Service.Analytics.Abstractions;

	public class OnboardingStartViewModel : BaseViewModel, IOnboardingStartViewModel
	{
		private readonly IAnalyticsService _analyticsService;

		public OnboardingStartViewModel(INavigation navigation, IProfileService profileService, IAnalyticsService analyticsService)
		{
			_analyticsService = analyticsService;

			CancelCommand = new RelayCommand(() =>
			{
				profileService?.CreateEmpyProfile();
				navigation?.NavigateBack();
			});

			StartCommand = new RelayCommandAsync(async () =>
			{
				var profile = await profileService.GetProfile();
				// When gender cannot be edited, the sex question is skipped and the flow begins at
				// height.
				if (profile.GenderReadOnly)
				{
					navigation?.NavigateTo<IOnboardingHeightViewModel>();
					return;
				}

				navigation?.NavigateTo<IOnboardingSexViewModel>();
			});
		}

		public override void OnActivated()
		{
			base.OnActivated();

			// The event is logged on every activation, including returns to this screen from later
			// steps.
			_analyticsService?.TrackEvent(Event.OnboardingStarted);
		}

		public RelayCommand CancelCommand { get; }
		public RelayCommandAsync StartCommand { get; }
	}
}
