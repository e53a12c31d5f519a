/*
 * Provides two activity bases: one on AppCompatActivity and one generic over a view model. Both
 * add the system-bar-background flag before base creation runs, and both expose the platform
 * service.
 */
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Libra.Core.Service;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.ViewModel;
using MvvmMobile.Droid.View;

namespace Libra.Droid.Code.Common.UI
{
    public class LibraActivityBase : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Resolved again on each read, never cached.
        /// </summary>
        public IPlatformService PlatformService => Resolver.Resolve<IPlatformService>();
    }

    public class LibraActivityBase<T> : ActivityBase<T>
        where T : class, IBaseViewModel
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            base.OnCreate(savedInstanceState);
        }

        public IPlatformService PlatformService => Resolver.Resolve<IPlatformService>();
    }
}
