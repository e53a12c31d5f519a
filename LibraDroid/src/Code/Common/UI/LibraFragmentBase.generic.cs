/*
 * Generic view-model fragment base that resolves the platform service again on every property
 * read.
 */
using Libra.Core.Service;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.ViewModel;
using MvvmMobile.Droid.View;

namespace Libra.Droid.Code.Common.UI
{
    public class LibraFragmentBase<T> : FragmentBase<T>
        where T : class, IBaseViewModel
    {
        public IPlatformService PlatformService => Resolver.Resolve<IPlatformService>();
    }
}
