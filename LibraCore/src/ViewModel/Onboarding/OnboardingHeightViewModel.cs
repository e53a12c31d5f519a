/*
 * Handles the height step of onboarding: OnActivated copies the stored height into Height, and
 * NextCommand writes it to the profile, saves it and opens the weight step.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Service;

	public class OnboardingHeightViewModel : BaseViewModel, IOnboardingHeightViewModel
	{
		private readonly IProfileService _profileService;
		private int _height;

		public OnboardingHeightViewModel(IProfileService profileService, INavigation navigation)
		{
			_profileService = profileService;

			PrevCommand = new RelayCommand(() =>
			{
				navigation?.NavigateBack();
			});

			NextCommand = new RelayCommandAsync(async () =>
			{
				var profile = await _profileService.GetProfile();
				if (profile == null)
				{
					return;
				}

				// Unlike the sex and birth-date steps, height has no read-only check and is always
				// overwritten here.
				profile.Height = Height;

				_profileService?.SaveProfile(profile);
				navigation?.NavigateTo<IOnboardingWeightViewModel>();
			});
		}

		public RelayCommand PrevCommand { get; }
		public RelayCommandAsync NextCommand { get; }

		public int Height
		{
			get => _height;

			set
			{
				_height = value;
				NotifyPropertyChanged();
			}
		}

		public override async void OnActivated()
		{
			base.OnActivated();

			var profile = await _profileService.GetProfile();
			if (profile == null)
			{
				// With no profile, Height keeps whatever it last held, which is 0 on the first
				// visit.
				return;
			}

			Height = profile.Height;
		}
	}
}
