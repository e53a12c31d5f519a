// Stand-in for Android.App (the application and its activities), written for this project; the
// device (Device/Device.cs) drives the lifecycles.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }

        public Type ManageSpaceActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        private Content.Res.Resources _resources;

        /// <summary>
        /// The handle and transfer are ignored in this stub, whereas in Xamarin.Android they tie
        /// the object to its Java peer.
        /// </summary>
        public Application(IntPtr handle, JniHandleOwnership transfer)
        {
            Device.Application = this;
        }

        /// <summary>The running app.</summary>
        public static Context Context => Android.Device.Current?.Application;

        /// <summary>The app's own, read from its Resources folder and its Resource class.</summary>
        public override Content.Res.Resources Resources => _resources ??= new Content.Res.Resources(GetType().Assembly, Device.Language);

        internal List<IActivityLifecycleCallbacks> LifecycleCallbacks { get; } = new List<IActivityLifecycleCallbacks>();

        internal List<IComponentCallbacks> ComponentCallbacks { get; } = new List<IComponentCallbacks>();

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Add(callback);

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Remove(callback);

        public void RegisterComponentCallbacks(IComponentCallbacks callback) => ComponentCallbacks.Add(callback);

        public void UnregisterComponentCallbacks(IComponentCallbacks callback) => ComponentCallbacks.Remove(callback);

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class Activity : Context
    {
        public Activity()
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; }

        public Window Window { get; }

        public View CurrentFocus => Window.Focus;

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        internal LifecycleState State { get; private set; }

        public void SetContentView(int layoutResId)
        {
            Window.Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResId, Window.Decor, true);
        }

        public T FindViewById<T>(int id) where T : View => Window.Decor.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (Device.IsUiThread)
                action();
            else
                Device.Post(action, 0);
        }

        public void Finish() => Device.Finish(this);

        public virtual void OnBackPressed() => Finish();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void PerformCreate()
        {
            // This stub passes a null bundle every time, unlike Android, which passes the saved
            // state to a recreated activity.
            OnCreate(null);
            State = LifecycleState.Created;
        }

        internal void PerformStart()
        {
            OnStart();
            State = LifecycleState.Started;
        }

        internal void PerformRestart() => OnRestart();

        /// <summary>A window that asks for the keyboard gets it whenever it comes to the front.</summary>
        internal void PerformResume()
        {
            OnResume();
            State = LifecycleState.Resumed;
            Window.KeyboardRequested |= Window.SoftInputMode.HasFlag(SoftInput.StateVisible);
        }

        internal void PerformPause()
        {
            PauseFragments();
            OnPause();
            State = LifecycleState.Paused;
        }

        internal void PerformStop()
        {
            OnStop();
            State = LifecycleState.Stopped;
        }

        internal void PerformDestroy()
        {
            DestroyFragments();
            OnDestroy();
            State = LifecycleState.Destroyed;
        }

        internal virtual void ResumeFragments()
        {
        }

        internal virtual void PauseFragments()
        {
        }

        internal virtual void DestroyFragments()
        {
        }
    }
}
