// Replacement for MvvmMobile.Core's navigation contract, written for this project.
using System;
using MvvmMobile.Core.ViewModel;

namespace MvvmMobile.Core.Navigation
{
    public interface INavigation
    {
        /// <summary>
        /// Shows the view mapped to TViewModel. A payload is stored in IPayloads and its id handed
        /// to the view model's InitWithPayload; when that view model navigates back with a payload,
        /// the callback receives the stored payload's id.
        /// </summary>
        void NavigateTo<TViewModel>(IPayload payload = null, Action<Guid> callback = null) where TViewModel : class, IBaseViewModel;

        void NavigateBack(IPayload payload = null);

        /// <summary>Goes back until the view of TViewModel is on top.</summary>
        void NavigateBack<TViewModel>() where TViewModel : class, IBaseViewModel;
    }
}
