// Replacement for MvvmMobile.Droid's bootstrapper, written for this project; runs on the Android
// device stand-in.
using System;
using System.Collections.Generic;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;
using MvvmMobile.Droid.Navigation;

namespace MvvmMobile.Droid
{
    public static class Bootstrapper
    {
        internal static Dictionary<Type, Type> ViewMappings { get; } = new Dictionary<Type, Type>();

        public static void SetupIoC(IContainerBuilder builder)
        {
            builder.RegisterSingleton<INavigation, AppNavigation>();
            builder.RegisterSingleton<IPayloads, Payloads>();
        }

        /// <summary>
        /// Starts with no view mappings; the flag asks for the platform's own navigation, which is
        /// the only one here.
        /// </summary>
        public static void Init(bool useAppNavigation)
        {
            ViewMappings.Clear();
        }

        /// <summary>TView: an activity or a fragment.</summary>
        public static void AddViewMapping<TViewModel, TView>() where TViewModel : class, IBaseViewModel
        {
            ViewMappings[typeof(TViewModel)] = typeof(TView);
        }
    }
}
