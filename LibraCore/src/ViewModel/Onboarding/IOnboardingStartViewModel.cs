/*
 * Declares the onboarding entry screen: a synchronous cancel command and an asynchronous start
 * command.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingStartViewModel : IBaseViewModel
    {
        #region Commands

        RelayCommand CancelCommand { get; }

        RelayCommandAsync StartCommand { get; }

        #endregion
    }
}
