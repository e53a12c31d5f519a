/*
 * Handles the sex step of onboarding. OnActivated shows the stored gender or the model default,
 * and NextCommand writes the selection to the profile unless it is read-only, saves, and opens the
 * height step.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Model;
	using Service;

	public class OnboardingSexViewModel : BaseViewModel, IOnboardingSexViewModel
	{
		private readonly IProfileService _profileService;
		private GenderTypes _gender;

		public OnboardingSexViewModel(IProfileService profileService, INavigation navigation)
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

				// A read-only gender keeps its stored value; the start screen skips this step
				// entirely in that case.
				if (!profile.GenderReadOnly)
				{
					profile.Gender = Gender;
				}

				_profileService?.SaveProfile(profile);
				navigation?.NavigateTo<IOnboardingHeightViewModel>();
			});
		}

		public RelayCommand PrevCommand { get; }
		public RelayCommandAsync NextCommand { get; }

		public GenderTypes Gender
		{
			get => _gender;
			set
			{
				_gender = value;
				NotifyPropertyChanged();
			}
		}

		public override async void OnActivated()
		{
			base.OnActivated();

			var profile = await _profileService.GetProfile();
			if (profile == null)
			{
				// The default only fills the view; NextCommand still returns without saving when
				// no profile exists.
				Gender = Profile.DefaultGender();
				return;
			}

			Gender = profile.Gender;
		}
	}
}
