/*
 * Declares the height onboarding step: a settable whole-number height, a synchronous back command
 * and an asynchronous next command.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingHeightViewModel : IBaseViewModel
    {
        #region Properties

        int Height { get; set; }

        #endregion

        #region Commands

        RelayCommand PrevCommand { get; }

        RelayCommandAsync NextCommand { get; }

        #endregion
    }
}
