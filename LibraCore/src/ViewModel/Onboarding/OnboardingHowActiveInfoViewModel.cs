/*
 * Shows an explanatory text for the activity-level step, loaded from a platform resource string
 * each time the screen is activated. It closes through the base class's own NavigateBack, since no
 * INavigation is injected.
 */
namespace Libra.Core.ViewModel.Onboarding
{
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.Navigation;
	using MvvmMobile.Core.ViewModel;
	using Service;

	public class OnboardingHowActiveInfoViewModel : BaseViewModel, IOnboardingHowActiveInfoViewModel
	{
		private readonly IPlatformService _platformService;
		private string _infoText;

		public OnboardingHowActiveInfoViewModel(IPlatformService platformService)
        {
			_platformService = platformService;

			CloseCommand = new RelayCommand(() =>
			{
				NavigateBack();
			});
		}

		public RelayCommand CloseCommand { get; }

		public string InfoText
		{
			get => _infoText;
			private set
			{
				_infoText = value;
				NotifyPropertyChanged();
			}
		}

		public override void OnActivated()
		{
			base.OnActivated();

			// If no platform service was supplied, InfoText becomes null.
			InfoText = _platformService?.GetResourceString("onboarding_how_active_info_text");
		}
	}
}
