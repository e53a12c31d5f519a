/*
 * Hosts the _ControlExample layout with no view model. On each resume it hands itself to the app
 * navigation as its context, so navigation started afterwards works from this activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Droid.Navigation;

namespace Libra.Droid.Code.UI._Experimental
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class _ControlExampleActivity : LibraActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout._ControlExample);
        }

        protected override void OnResume()
        {
            base.OnResume();

            AppNavigation navigation = (AppNavigation)Resolver.Resolve<INavigation>();
            // Set in OnResume rather than OnCreate, so the reference is renewed whenever this
            // activity comes back to the front.
            navigation.Context = this;
        }
    }
}
