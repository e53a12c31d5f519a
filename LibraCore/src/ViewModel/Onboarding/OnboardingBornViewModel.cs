/*
 * Drives the birth-date step of onboarding. OnActivated loads the stored date into BirthDate for
 * the view, NextCommand writes it back to the profile and moves on to the activity-level step, and
 * PrevCommand steps back.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using System;
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Service;

	public class OnboardingBornViewModel : BaseViewModel, IOnboardingBornViewModel
	{
		private readonly IProfileService _profileService;
		private DateTime _birthDate;

		public OnboardingBornViewModel(IProfileService profileService, INavigation navigation)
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

				// A read-only birth date is kept as stored, but the profile is still saved and
				// navigation still continues.
				if (!profile.BirthDateReadOnly)
				{
					profile.BirthDate = BirthDate;
				}

				_profileService?.SaveProfile(profile);
				navigation?.NavigateTo<IOnboardingHowActiveViewModel>();
			});
		}

		public RelayCommand PrevCommand { get; }
		public RelayCommandAsync NextCommand { get; }

		public DateTime BirthDate
		{
			get => _birthDate;

			set
			{
				_birthDate = value;
				NotifyPropertyChanged();
			}
		}

		public override async void OnActivated()
		{
			base.OnActivated();

			var profile = await _profileService.GetProfile();
			if (profile == null)
			{
				// Without a stored profile the field shows the model's default date, though
				// NextCommand will then stop without saving.
				BirthDate = Model.Profile.DefaultBirthDate();
				return;
			}

			BirthDate = profile.BirthDate;
		}
	}
}
