/*
 * Declares an activity information panel: read-only text to show and a command to close it.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingHowActiveInfoViewModel : IBaseViewModel
    {
        #region Properties

        string InfoText { get; }

        #endregion

        #region Commands

        RelayCommand CloseCommand { get; }

        #endregion
    }
}
