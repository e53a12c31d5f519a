/*
 * Declares the weight onboarding step: a settable whole-number weight, a synchronous back command
 * and an asynchronous next command.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingWeightViewModel : IBaseViewModel
    {
        #region Properties

        int Weight { get; set; }

        #endregion

        #region Commands

        RelayCommand PrevCommand { get; }

        RelayCommandAsync NextCommand { get; }

        #endregion
    }
}
