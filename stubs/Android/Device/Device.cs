// The phone of the Android stand-in, written for this project: one UI thread with its message
// queue, the app's activity stack and lifecycles, permissions, toasts, the keyboard and the log.
// The console commands and the screen dump are in DeviceConsole.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android
{
    public partial class Device : IDisposable
    {
        /// <summary>
        /// How long a command may wait for the app to settle; delayed posts due later stay queued.
        /// </summary>
        private const int SettleTimeoutMs = 10000;

        /// <summary>
        /// Work from timers and the thread pool reaches the queue a little after the fact, so the
        /// app counts as settled only after it has been idle this long.
        /// </summary>
        private const int IdleMs = 20;

        private readonly object _lock = new object();
        private readonly List<(long Due, long Seq, Action Action)> _queue = new List<(long, long, Action)>();
        private readonly Thread _thread;
        private readonly List<Exception> _crashes = new List<Exception>();
        private readonly List<Activity> _activities = new List<Activity>();
        private readonly HashSet<string> _granted = new HashSet<string>();
        private readonly List<string> _toasts = new List<string>();
        private readonly List<string> _log = new List<string>();
        private long _seq;
        private bool _running;
        private bool _stopped;
        private int _pendingOperations;
        private (string[] Permissions, Action<Permission[]> Answer) _permissionRequest;
        private bool _inBackground;

        public Device(string dataFolder, string language = "en")
        {
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            Language = language;
            Looper = new Looper(this);
            Current = this;
            SimulatedDevices.Reset();

            _thread = new Thread(Loop) { IsBackground = true, Name = "device UI thread" };
            _thread.Start();
        }

        /// <summary>The device that runs now; the last one created.</summary>
        public static Device Current { get; private set; }

        public string DataFolder { get; }

        public string Language { get; }

        public Application Application { get; internal set; }

        public IReadOnlyList<string> Toasts => Locked(() => _toasts.ToList());

        /// <summary>The device's log: the app's Android.Util.Log lines (App Center events among them) and crashes.</summary>
        public IReadOnlyList<string> Log => Locked(() => _log.ToList());

        /// <summary>Bottom to top.</summary>
        public IReadOnlyList<Activity> Activities => Run(() => _activities.ToList());

        public Activity FrontActivity => Run(() => Front);

        internal Looper Looper { get; }

        internal Activity Front => _activities.LastOrDefault();

        internal View KeyboardField { get; private set; }

        internal string KeyboardHint { get; private set; }

        internal bool IsUiThread => Thread.CurrentThread == _thread;

        #region UI thread

        internal void Post(Action action, long delayMillis)
        {
            lock (_lock)
            {
                _queue.Add((Now + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Runs the action on the UI thread and waits until the app has settled; an exception of
        /// the action, or else of any work it caused (an app crash), is thrown here.
        /// </summary>
        public void Run(Action action) => Run<object>(() =>
        {
            action();
            return null;
        });

        public T Run<T>(Func<T> func)
        {
            if (IsUiThread)
            {
                return func();
            }

            T result = default;
            Exception error = null;
            Post(() =>
            {
                try
                {
                    result = func();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }, 0);
            Settle();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            var crash = Locked(() =>
            {
                var first = _crashes.FirstOrDefault();
                _crashes.Clear();
                return first;
            });
            if (crash != null)
            {
                throw new InvalidOperationException("The app crashed: " + crash.Message, crash);
            }

            return result;
        }

        /// <summary>
        /// Waits for an empty queue (delayed posts due within the time-out included) and no running
        /// async void method, then draws the front screen and waits again.
        /// </summary>
        private void Settle()
        {
            WaitIdle();
            // Frames are drawn only here, once per command after the app has gone idle, not on
            // each display refresh as on a phone.
            Post(Draw, 0);
            WaitIdle();
        }

        private void WaitIdle()
        {
            var deadline = Now + SettleTimeoutMs;
            var idleSince = -1L;
            lock (_lock)
            {
                while (Now < deadline)
                {
                    var busy = _running || _pendingOperations > 0 || _queue.Any(w => w.Due <= deadline);
                    if (busy)
                    {
                        idleSince = -1;
                    }
                    else if (idleSince < 0)
                    {
                        idleSince = Now;
                    }
                    else if (Now - idleSince >= IdleMs)
                    {
                        return;
                    }

                    Monitor.Wait(_lock, 5);
                }
            }
        }

        private void Loop()
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(Language);
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            while (true)
            {
                Action action;
                lock (_lock)
                {
                    while (true)
                    {
                        if (_stopped) return;

                        var next = _queue.OrderBy(w => w.Due).ThenBy(w => w.Seq).FirstOrDefault();
                        var wait = next.Action == null ? Timeout.Infinite : (int)Math.Max(0, next.Due - Now);
                        if (next.Action != null && wait == 0)
                        {
                            _queue.Remove(next);
                            action = next.Action;
                            _running = true;
                            break;
                        }

                        Monitor.Wait(_lock, wait);
                    }
                }

                try
                {
                    action();
                }
                catch (Exception e)
                {
                    lock (_lock) _crashes.Add(e);
                    WriteLog("crash: " + e);
                }

                lock (_lock)
                {
                    _running = false;
                    Monitor.PulseAll(_lock);
                }
            }
        }

        private static long Now => Environment.TickCount64;

        private T Locked<T>(Func<T> func)
        {
            lock (_lock) return func();
        }

        /// <summary>Brings await continuations back to the UI thread and counts async void methods.</summary>
        private class UiContext : SynchronizationContext
        {
            private readonly Device _device;

            public UiContext(Device device) => _device = device;

            public override void Post(SendOrPostCallback d, object state) => _device.Post(() => d(state), 0);

            public override void Send(SendOrPostCallback d, object state) => _device.Run(() => d(state));

            public override void OperationStarted() => _device.CountOperation(1);

            public override void OperationCompleted() => _device.CountOperation(-1);

            public override SynchronizationContext CreateCopy() => this;
        }

        private void CountOperation(int change)
        {
            lock (_lock)
            {
                _pendingOperations += change;
                Monitor.PulseAll(_lock);
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _stopped = true;
                Monitor.PulseAll(_lock);
            }
        }

        #endregion

        #region Activities

        /// <summary>As on a phone, the activity starts once the current UI work is done.</summary>
        internal void StartActivity(Intent intent) => Post(() => Launch(intent), 0);

        internal void Finish(Activity activity) => Post(() => Close(activity), 0);

        private void Launch(Intent intent)
        {
            var front = Front;
            if (intent.Flags.HasFlag(ActivityFlags.ClearTop))
            {
                var existing = _activities.LastOrDefault(a => a.GetType() == intent.Component);
                if (existing != null)
                {
                    // The activities above it go without coming to the front on the way.
                    while (Front != existing)
                    {
                        Close(Front, _activities[_activities.Count - 2] == existing);
                    }

                    if (intent.Flags.HasFlag(ActivityFlags.SingleTop))
                    {
                        // The existing activity stays on top without being handed the new intent,
                        // where Android calls its onNewIntent.
                        return;
                    }

                    Close(existing, false);
                    front = Front;
                }
            }

            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            if (front?.State == LifecycleState.Resumed)
            {
                Pause(front);
            }

            _activities.Add(activity);
            activity.PerformCreate();
            Callbacks(c => c.OnActivityCreated(activity, null));
            Start(activity);
            if (!_inBackground)
            {
                Resume(activity);
            }

            if (front != null && front.State != LifecycleState.Stopped)
            {
                Stop(front);
            }
        }

        private void Close(Activity activity) => Close(activity, true);

        private void Close(Activity activity, bool resumeBelow)
        {
            if (!_activities.Contains(activity)) return;

            var wasFront = activity == Front && resumeBelow;
            if (activity.State == LifecycleState.Resumed)
            {
                Pause(activity);
            }

            _activities.Remove(activity);
            if (wasFront && Front != null && !_inBackground)
            {
                if (Front.State == LifecycleState.Stopped)
                {
                    Front.PerformRestart();
                    Start(Front);
                }

                Resume(Front);
            }

            if (activity.State != LifecycleState.Stopped)
            {
                Stop(activity);
            }

            activity.PerformDestroy();
            Callbacks(c => c.OnActivityDestroyed(activity));
        }

        private void Start(Activity activity)
        {
            activity.PerformStart();
            Callbacks(c => c.OnActivityStarted(activity));
        }

        private void Resume(Activity activity)
        {
            activity.PerformResume();
            Callbacks(c => c.OnActivityResumed(activity));
            activity.ResumeFragments();
        }

        private void Pause(Activity activity)
        {
            HideKeyboard();
            activity.PerformPause();
            Callbacks(c => c.OnActivityPaused(activity));
        }

        private void Stop(Activity activity)
        {
            activity.PerformStop();
            Callbacks(c => c.OnActivityStopped(activity));
        }

        private void Callbacks(Action<Application.IActivityLifecycleCallbacks> call)
        {
            foreach (var callbacks in Application?.LifecycleCallbacks.ToList() ?? new List<Application.IActivityLifecycleCallbacks>())
            {
                call(callbacks);
            }
        }

        private void SendToBackground()
        {
            if (_inBackground || Front == null) return;

            _inBackground = true;
            if (Front.State == LifecycleState.Resumed)
            {
                Pause(Front);
            }

            Stop(Front);
            foreach (var callbacks in Application.ComponentCallbacks.OfType<IComponentCallbacks2>().ToList())
            {
                callbacks.OnTrimMemory(TrimMemory.UiHidden);
            }
        }

        private void BringToForeground()
        {
            if (!_inBackground) return;

            _inBackground = false;
            if (Front == null) return;

            if (Front.State == LifecycleState.Stopped)
            {
                Front.PerformRestart();
                Start(Front);
            }

            Resume(Front);
        }

        #endregion

        #region Permissions, toasts, keyboard, log

        internal bool IsGranted(string permission) => _granted.Contains(permission);

        /// <summary>
        /// Asks the user unless the permissions are granted already; a permission the manifest
        /// does not declare is refused at once, as on a phone.
        /// </summary>
        internal void RequestPermissions(string[] permissions, Action<Permission[]> answer)
        {
            var declared = Application.Resources.Permissions;
            if (permissions.All(IsGranted) || !permissions.All(declared.Contains))
            {
                var results = permissions.Select(p => IsGranted(p) ? Permission.Granted : Permission.Denied).ToArray();
                Post(() => answer(results), 0);
                return;
            }

            _permissionRequest = (permissions, answer);
        }

        private void AnswerPermissionRequest(bool grant)
        {
            var (permissions, answer) = _permissionRequest;
            if (answer == null)
            {
                throw new InvalidOperationException("No permission is being asked for.");
            }

            _permissionRequest = default;
            if (grant)
            {
                _granted.UnionWith(permissions);
            }

            answer(permissions.Select(_ => grant ? Permission.Granted : Permission.Denied).ToArray());
        }

        /// <summary>
        /// Toasts are only added to Toasts and stay there, where a phone shows each for a while and
        /// then removes it.
        /// </summary>
        internal void ShowToast(string text)
        {
            lock (_lock) _toasts.Add(text);
        }

        internal void WriteLog(string line)
        {
            lock (_lock) _log.Add(line);
        }

        /// <summary>
        /// The input method asks the field for its input connection, which tells it the hint to show.
        /// </summary>
        internal void ShowKeyboard(View field)
        {
            if (field == null) return;

            var editorInfo = new Android.Views.InputMethods.EditorInfo();
            field.OnCreateInputConnection(editorInfo);
            KeyboardField = field;
            KeyboardHint = editorInfo.HintText?.ToString() ?? (field as TextView)?.Hint;
        }

        internal void HideKeyboard()
        {
            KeyboardField = null;
            KeyboardHint = null;
        }

        /// <summary>
        /// Before each frame: the pre-draw listeners, and the keyboard a window asked for.
        /// </summary>
        private void Draw()
        {
            var front = Front;
            if (front == null || _inBackground) return;

            foreach (var view in Tree(front.Window.Decor).ToList())
            {
                view.ViewTreeObserver.DispatchOnPreDraw();
            }

            if (front.Window.KeyboardRequested)
            {
                front.Window.KeyboardRequested = false;
                ShowKeyboard(front.CurrentFocus);
            }
        }

        #endregion
    }

    internal enum LifecycleState
    {
        Initialized,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed
    }
}
