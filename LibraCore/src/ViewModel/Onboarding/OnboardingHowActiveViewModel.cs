/*
 * Lets the user pick a physical activity level. NextCommand receives the chosen
 * PhysicalActivityTypes value as its command parameter, stores it in the profile, saves, and goes
 * to the final onboarding screen; ShowInfoCommand opens the explanation screen.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Model;
	using Service;

	public class OnboardingHowActiveViewModel : BaseViewModel, IOnboardingHowActiveViewModel
	{
		private readonly IProfileService _profileService;

		public OnboardingHowActiveViewModel(IProfileService profileService, INavigation navigation)
		{
			_profileService = profileService;

			PrevCommand = new RelayCommand(() =>
			{
				navigation?.NavigateBack();
			});

			NextCommand = new RelayCommandAsync<PhysicalActivityTypes>(async physicalActivity =>
			{
				var profile = await _profileService.GetProfile();
				if (profile == null)
				{
					return;
				}

				// No read-only check applies here, so the chosen level always replaces the stored
				// one.
				profile.PhysicalActivity = physicalActivity;

				_profileService?.SaveProfile(profile);
				navigation?.NavigateTo<IOnboardingDoneViewModel>();
			});

			ShowInfoCommand = new RelayCommand(() =>
			{
				navigation?.NavigateTo<IOnboardingHowActiveInfoViewModel>();
			});
		}

		public RelayCommand PrevCommand { get; }
		public RelayCommandAsync<PhysicalActivityTypes> NextCommand { get; }
		public RelayCommand ShowInfoCommand { get; }
	}
}
