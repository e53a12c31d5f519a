/*
 * Declares the birth date onboarding step: a settable date, a synchronous back command and an
 * asynchronous next command that can await work before moving on.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;
using System;

namespace Libra.Core.ViewModel.Onboarding
{
    public interface IOnboardingBornViewModel : IBaseViewModel
    {
        #region Properties

        DateTime BirthDate { get; set; }

        #endregion

        #region Commands

        RelayCommand PrevCommand { get; }

        RelayCommandAsync NextCommand { get; }

        #endregion
    }
}
