/*
 * Declares a profile screen with a settable item list and an asynchronous command that updates one
 * item; the item type is nested in the concrete ProfileViewModel class.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;
using System.Collections.Generic;

namespace Libra.Core.ViewModel.Profile
{
    public interface IProfileViewModel : IBaseViewModel
    {
        #region Properties

        List<ProfileViewModel.ProfileViewModelItem> UserProfile { get; set; }

        #endregion

        #region Commands

        RelayCommandAsync<ProfileViewModel.ProfileViewModelItem> UpdateProfileCommand { get; }

        #endregion
    }
}
