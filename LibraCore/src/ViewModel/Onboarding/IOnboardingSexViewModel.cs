/*
 * Declares the sex onboarding step: a settable GenderTypes value, a synchronous back command and
 * an asynchronous next command, so the choice is kept in a property rather than passed to the
 * command.
 */
using Libra.Core.Model;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingSexViewModel : IBaseViewModel
    {
        #region Properties

        GenderTypes Gender { get; set; }

        #endregion

        #region Commands

        RelayCommand PrevCommand { get; }

        RelayCommandAsync NextCommand { get; }

        #endregion
    }
}
