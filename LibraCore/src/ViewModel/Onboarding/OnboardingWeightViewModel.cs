/*
 * Handles the weight step of onboarding. OnActivated loads the stored weight, and NextCommand
 * saves the entered value and moves to the birth-date step, or straight to the activity step when
 * the birth date is read-only.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Service;

	public class OnboardingWeightViewModel : BaseViewModel, IOnboardingWeightViewModel
	{
		private readonly IProfileService _profileService;
		private int _weight;

		public OnboardingWeightViewModel(IProfileService profileService, INavigation navigation)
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

				// Weight, like height, is written without any read-only check.
				profile.Weight = Weight;

				_profileService?.SaveProfile(profile);

				// Mirrors the start screen's gender skip: with a read-only birth date,
				// OnboardingBornViewModel would have nothing to edit.
				if (profile.BirthDateReadOnly)
				{
					navigation?.NavigateTo<IOnboardingHowActiveViewModel>();
					return;
				}

				navigation?.NavigateTo<IOnboardingBornViewModel>();
			});
		}

		public RelayCommand PrevCommand { get; }
		public RelayCommandAsync NextCommand { get; }

		public int Weight
		{
			get => _weight;

			set
			{
				_weight = value;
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

			Weight = profile.Weight;
		}
	}
}
