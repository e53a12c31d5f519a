// Replacement for MvvmMobile.Droid's navigation, written for this project: activities through
// intents, fragments through the front activity's fragment manager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;

namespace MvvmMobile.Droid.Navigation
{
    public class AppNavigation : INavigation
    {
        internal const string PayloadIdExtra = "MvvmMobile.PayloadId";
        private const string CallbackIdExtra = "MvvmMobile.CallbackId";

        private readonly Dictionary<string, Action<Guid>> _callbacks = new Dictionary<string, Action<Guid>>();

        /// <summary>The activity in front; the views set it when they resume.</summary>
        public Context Context { get; set; }

        /// <summary>Where mapped fragments are put.</summary>
        public int FragmentContainerId { get; set; }

        public void NavigateTo<TViewModel>(IPayload payload = null, Action<Guid> callback = null) where TViewModel : class, IBaseViewModel
        {
            var viewType = ViewType<TViewModel>();
            var payloadId = payload == null ? Guid.Empty : Resolver.Resolve<IPayloads>().Add(payload);
            if (typeof(Fragment).IsAssignableFrom(viewType))
            {
                var fragment = (Fragment)Activator.CreateInstance(viewType);
                if (fragment is View.FragmentBase fragmentBase)
                {
                    fragmentBase.PayloadId = payloadId;
                }

                ((FragmentActivity)Context).SupportFragmentManager.BeginTransaction().Replace(FragmentContainerId, fragment).Commit();
                return;
            }

            var intent = new Intent(Context, viewType);
            intent.PutExtra(PayloadIdExtra, payloadId.ToString());
            if (callback != null)
            {
                var callbackId = Guid.NewGuid().ToString();
                _callbacks[callbackId] = callback;
                intent.PutExtra(CallbackIdExtra, callbackId);
            }

            Context.StartActivity(intent);
        }

        /// <summary>Finishes the front activity; its opener's callback gets the payload's id.</summary>
        public void NavigateBack(IPayload payload = null)
        {
            var activity = (Android.App.Activity)Context;
            activity.Finish();

            var callbackId = activity.Intent?.GetStringExtra(CallbackIdExtra);
            if (callbackId == null || !_callbacks.Remove(callbackId, out var callback) || payload == null) return;

            callback(Resolver.Resolve<IPayloads>().Add(payload));
        }

        /// <summary>Finishes the activities above the one of TViewModel, which comes to the front.</summary>
        public void NavigateBack<TViewModel>() where TViewModel : class, IBaseViewModel
        {
            var intent = new Intent(Context, ViewType<TViewModel>());
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            Context.StartActivity(intent);
        }

        private static Type ViewType<TViewModel>() =>
            Bootstrapper.ViewMappings.TryGetValue(typeof(TViewModel), out var viewType)
                ? viewType
                : throw new InvalidOperationException($"No view is mapped to {typeof(TViewModel).Name}.");
    }
}
