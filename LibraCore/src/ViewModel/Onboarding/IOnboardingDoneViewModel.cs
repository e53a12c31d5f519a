/*
 * Declares the final onboarding step: two read-only intake figures to display and a synchronous
 * get-started command.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingDoneViewModel : IBaseViewModel
    {
        #region Properties

        int DailyRecommendedIntake { get; }

        int ExampleCurrentIntake { get; }

        #endregion

        #region Commands

        RelayCommand GetStartedCommand { get; }

        #endregion
    }
}
