/*
 * Loads the profile each time the screen is activated and exposes its daily carb, fat and protein
 * intakes. Each method returns 0 while _profile is null, as it is before the asynchronous load
 * completes.
 */
using Libra.Core.Model;
using Libra.Core.Service;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Home
{
    public class HomeViewModel : BaseViewModel, IHomeViewModel
    {
        private readonly IFoodService _foodService;
        private readonly IProfileService _profileService;
        private Model.Profile _profile;
        
        public HomeViewModel(IFoodService foodService, IProfileService profileService)
        {
            _foodService = foodService;
            _profileService = profileService;
        }

        public override async void OnActivated()
        {
            base.OnActivated();
            // OnActivated is async void, so callers cannot await it, and the Calculate methods may
            // run before this assignment.
            _profile = await _profileService.GetProfile();
        }

        public int CalculateDailyCarbIntake()
        {
            return _profile?.CalculateDailyCarbIntake() ?? 0;
        }
        
        public int CalculateDailyFatIntake()
        {
            return _profile?.CalculateDailyFatIntake() ?? 0;
        }
        
        public int CalculateDailyProteinIntake()
        {
            return _profile?.CalculateDailyProteinIntake() ?? 0;
        }
    }
}
