using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Libra.Core;
using Libra.Core.Service;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;
using Xunit;

// Resolver and the Realm default configuration are process-wide, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Libra.Core.Tests
{
    /// <summary>
    /// The IoC built as the app builds it (Bootstrapper.Init plus the platform's registrations),
    /// over a food database installed by RealmService.Init in a temporary folder.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        public TestApp(string lang = "en")
        {
            CultureInfo.CurrentUICulture = new CultureInfo(lang);
            Folder = Directory.CreateTempSubdirectory("libra-core-").FullName;
            var builder = Bootstrapper.Init();
            builder.RegisterSingleton<IPlatformService, TestPlatform>();
            builder.RegisterSingleton<IPlatformHealthService, TestHealth>();
            builder.RegisterSingleton<IAnalyticsService, TestAnalytics>();
            builder.RegisterSingleton<INavigation, RecordingNavigation>();
            builder.RegisterSingleton<IPayloads, Payloads>();
            builder.Build();
            Get<IRealmService>().Init(Folder, "1.0");
        }

        public string Folder { get; }
        public string DatabasePath => Path.Combine(Folder, "food.realm");
        public RecordingNavigation Navigation => (RecordingNavigation)Get<INavigation>();
        public TestHealth Health => (TestHealth)Get<IPlatformHealthService>();
        public TestPlatform Platform => (TestPlatform)Get<IPlatformService>();

        public static T Get<T>() where T : class => Resolver.Resolve<T>();

        public Model.Food Food(string name) => Get<IFoodService>().Search(name).Find(f => f.Name == name);

        public void Dispose() => Directory.Delete(Folder, true);
    }

    public class TestPlatform : IPlatformService
    {
        public List<string> Toasts { get; } = new List<string>();
        public void ShowToast(string resourceKey) => Toasts.Add(resourceKey);
        public string GetResourceString(string resourceKey) => resourceKey;
        public void AddToLocalLog(string data) { }
        public string GetLocalAppFolder() => Path.GetTempPath();
    }

    /// <summary>A health store that holds only the values a test puts in, each one read-only.</summary>
    public class TestHealth : IPlatformHealthService
    {
        public Dictionary<PlatformHealthValueTypes, object> ReadOnlyValues { get; } = new Dictionary<PlatformHealthValueTypes, object>();

        public Task<PlatformHealthResponse<T>> GetValue<T>(PlatformHealthValueTypes healthValueType) =>
            Task.FromResult(ReadOnlyValues.TryGetValue(healthValueType, out var value)
                ? new PlatformHealthResponse<T> { Success = true, CanWrite = false, Value = (T)value }
                : new PlatformHealthResponse<T>());

        public void SetValue<T>(PlatformHealthValueTypes healthValueType, T value) { }
    }

    public class TestAnalytics : IAnalyticsService
    {
        public void Init() { }
        public void TrackEvent(string name) { }
    }

    /// <summary>
    /// Records where view models navigate and does the payload hand-over a platform navigation
    /// does: a payload reaches the target's InitWithPayload, a payload sent back reaches the
    /// caller's callback.
    /// </summary>
    public class RecordingNavigation : INavigation
    {
        private readonly Stack<Action<Guid>> _callbacks = new Stack<Action<Guid>>();

        public List<string> Log { get; } = new List<string>();

        public void NavigateTo<TViewModel>(IPayload payload = null, Action<Guid> callback = null) where TViewModel : class, IBaseViewModel
        {
            Log.Add(typeof(TViewModel).Name);
            _callbacks.Push(callback);
            if (payload != null)
            {
                Resolver.Resolve<TViewModel>().InitWithPayload(Resolver.Resolve<IPayloads>().Add(payload));
            }
        }

        public void NavigateBack(IPayload payload = null)
        {
            Log.Add("back");
            var callback = _callbacks.Count > 0 ? _callbacks.Pop() : null;
            if (payload != null)
            {
                callback?.Invoke(Resolver.Resolve<IPayloads>().Add(payload));
            }
        }

        public void NavigateBack<TViewModel>() where TViewModel : class, IBaseViewModel => Log.Add("back to " + typeof(TViewModel).Name);
    }
}
