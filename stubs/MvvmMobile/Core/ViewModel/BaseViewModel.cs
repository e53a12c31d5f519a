// Replacement for MvvmMobile.Core's view-model base, written for this project.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;

namespace MvvmMobile.Core.ViewModel
{
    /// <summary>What a view calls on its view model: change events and its lifecycle.</summary>
    public interface IBaseViewModel : INotifyPropertyChanged
    {
        /// <summary>Called each time the view comes to the front.</summary>
        void OnActivated();

        /// <summary>Called once when the view was opened with a payload.</summary>
        void InitWithPayload(Guid payloadId);
    }

    public abstract class BaseViewModel : IBaseViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnActivated()
        {
        }

        public virtual void InitWithPayload(Guid payloadId)
        {
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected T LoadPayload<T>(Guid payloadId) where T : class, IPayload
        {
            return Resolver.Resolve<IPayloads>()?.GetAndRemove<T>(payloadId);
        }

        protected void NavigateBack()
        {
            Resolver.Resolve<INavigation>()?.NavigateBack();
        }

        protected void NavigateBack(IPayload payload)
        {
            Resolver.Resolve<INavigation>()?.NavigateBack(payload);
        }
    }
}
