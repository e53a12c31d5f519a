// Replacement for MvvmMobile.Droid's fragment bases, written for this project.
using System;
using System.ComponentModel;
using Android.Support.V4.App;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;
using MvvmMobile.Droid.Navigation;

namespace MvvmMobile.Droid.View
{
    /// <summary>While resumed, navigation starts from the fragment's activity.</summary>
    public class FragmentBase : Fragment
    {
        internal Guid PayloadId { get; set; }

        public override void OnResume()
        {
            base.OnResume();

            if (Resolver.Resolve<INavigation>() is AppNavigation navigation)
            {
                navigation.Context = Activity;
            }
        }
    }

    /// <summary>
    /// Binds the fragment to its view model while resumed: the payload once, then every activation
    /// and the view model's changes until it pauses.
    /// </summary>
    public class FragmentBase<T> : FragmentBase where T : class, IBaseViewModel
    {
        private T _viewModel;
        private bool _initialized;

        /// <summary>Resolved on first use, so it is there already while the view is created.</summary>
        public T ViewModel => _viewModel ??= Resolver.Resolve<T>();

        public override void OnResume()
        {
            base.OnResume();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (!_initialized)
            {
                _initialized = true;
                ViewModel.InitWithPayload(PayloadId);
            }

            ViewModel.OnActivated();
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
