/*
 * Base fragment exposing the platform service, resolved again on each read.
 */
using Android.Support.V4.App;
using Libra.Core.Service;
using MvvmMobile.Core.Mvvm.Api;

namespace Libra.Droid.Code.Common.UI
{
    public class LibraFragmentBase : Fragment
    {
        public IPlatformService PlatformService => Resolver.Resolve<IPlatformService>();
    }
}
