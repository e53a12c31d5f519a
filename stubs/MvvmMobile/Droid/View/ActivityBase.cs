// Replacement for MvvmMobile.Droid's activity base, written for this project.
using System;
using System.ComponentModel;
using Android.OS;
using Android.Support.V7.App;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;
using MvvmMobile.Droid.Navigation;

namespace MvvmMobile.Droid.View
{
    /// <summary>
    /// Binds the activity to its view model while it is in front: the payload once, then every
    /// activation and the view model's changes until it pauses.
    /// </summary>
    public class ActivityBase<T> : AppCompatActivity where T : class, IBaseViewModel
    {
        private bool _initialized;

        public T ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel = Resolver.Resolve<T>();
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (Resolver.Resolve<INavigation>() is AppNavigation navigation)
            {
                navigation.Context = this;
            }

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (!_initialized)
            {
                _initialized = true;
                Guid.TryParse(Intent?.GetStringExtra(AppNavigation.PayloadIdExtra), out var payloadId);
                ViewModel.InitWithPayload(payloadId);
            }

            ViewModel.OnActivated();
        }

        protected override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        /// <summary>The up arrow on the toolbar, once a toolbar is the action bar.</summary>
        protected void EnableBackButton(bool enabled) => SupportActionBar?.SetDisplayHomeAsUpEnabled(enabled);

        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
