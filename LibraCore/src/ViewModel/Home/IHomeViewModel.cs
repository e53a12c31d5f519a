/*
 * Declares three methods that return daily carb, fat and protein intake as whole numbers.
 */
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Home
{
    public interface IHomeViewModel : IBaseViewModel
    {
        #region Methods

        int CalculateDailyCarbIntake();

        int CalculateDailyFatIntake();

        int CalculateDailyProteinIntake();

        #endregion
    }
}
