/*
 * Declares the activity-level onboarding step: a back command, an info command and an asynchronous
 * next command that receives the chosen PhysicalActivityTypes value as its argument.
 */
using Libra.Core.Model;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingHowActiveViewModel : IBaseViewModel
    {
        #region Commands

        RelayCommand PrevCommand { get; }

        RelayCommandAsync<PhysicalActivityTypes> NextCommand { get; }

        RelayCommand ShowInfoCommand { get; }

        #endregion
    }
}
