// The user's side of the Android stand-in's phone, written for this project: what a user does
// (the C# API the tests call and the console commands) and the screen shown as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android
{
    public partial class Device
    {
        private const string Help = @"commands (VIEW: an id name, #k for the k-th view of that id, or a view's text):
  tap VIEW | type VIEW TEXT | date VIEW yyyy-MM-dd | tab VIEW TEXT-OR-POSITION | nav ITEM-ID
  swipe VIEW DX DY | back | grant | deny | scale GRAMS | bluetooth on|off
  background | foreground | launch ACTIVITY-CLASS | wait MS | screen | help | quit";

        private int _toastMark;
        private int _logMark;

        #region What a user does

        /// <summary>
        /// Starts the activity as the launcher starts the app's main activity; the next screen
        /// still shows what the app logged since its start.
        /// </summary>
        public void Launch(Type activityType) => Run(() => StartActivity(new Intent(Application, activityType)));

        /// <summary>Starts an activity of the app by its class name, as `am start` does.</summary>
        public void Launch(string className)
        {
            Mark();
            Launch(Application.GetType().Assembly.GetTypes()
                .FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.Name == className || t.FullName == className))
                ?? throw new ArgumentException($"The app has no activity {className}."));
        }

        /// <summary>
        /// The touch goes to the view, or up to the first parent that takes it: a touch listener
        /// that consumes it, or a clickable view; a disabled view swallows it.
        /// </summary>
        public void Tap(string view) => Act(() =>
        {
            for (var v = FindShown(view); v != null; v = v.Parent)
            {
                // Any disabled view on the way up ends the touch here; on Android a disabled view
                // that is not clickable does not consume the touch, so its parent still gets it.
                if (!v.Enabled) return;

                if (v.TouchListener != null)
                {
                    var (x, y) = (v.Width / 2f, 10f);
                    // The single & makes both calls run, so the listener gets the Up even when it
                    // declined the Down; on Android a view that does not consume the Down gets no
                    // further events of that touch.
                    if (v.TouchListener.OnTouch(v, new MotionEvent(MotionEventActions.Down, x, y)) &
                        v.TouchListener.OnTouch(v, new MotionEvent(MotionEventActions.Up, x, y)))
                        return;
                }

                if (v.IsClickable)
                {
                    v.PerformClick();
                    return;
                }
            }
        });

        /// <summary>Replaces the field's text key by key (a SearchView's query field for a SearchView).</summary>
        public void Type(string view, string text) => Act(() =>
        {
            var found = FindShown(view);
            var field = found as EditText ?? (found as SearchView)?.QueryField
                ?? throw new ArgumentException($"{view} is no text field.");
            field.RequestFocus();
            ShowKeyboard(field);
            if (!string.IsNullOrEmpty(field.Text))
            {
                field.Text = string.Empty;
            }

            foreach (var key in text)
            {
                field.Text += key;
            }
        });

        public void SetDate(string view, DateTime date) => Act(() =>
            (FindShown(view) as DatePicker ?? throw new ArgumentException($"{view} is no date picker.")).DateTime = date);

        /// <summary>The tab by its text, or else by its position (0 for the first).</summary>
        public void ChooseTab(string view, string tab) => Act(() =>
        {
            var tabLayout = FindShown(view) as TabLayout ?? throw new ArgumentException($"{view} is no tab layout.");
            var chosen = tabLayout.Tabs.FirstOrDefault(t => t.Text == tab)
                ?? (int.TryParse(tab, out var position) ? tabLayout.Tabs.ElementAtOrDefault(position) : null)
                ?? throw new ArgumentException($"{view} has no tab {tab}.");
            tabLayout.Select(chosen);
        });

        public void ChooseNavigationItem(string itemId) => Act(() =>
        {
            var navigation = Tree(FrontDecor).OfType<BottomNavigationView>().Where(IsShown)
                .FirstOrDefault(n => n.Items.Any(i => i.IdName == itemId))
                ?? throw new ArgumentException($"No bottom navigation on the screen has the item {itemId}.");
            navigation.Select(navigation.Items.First(i => i.IdName == itemId));
        });

        /// <summary>A finger put on the view and moved by dx, dy in four steps, then lifted.</summary>
        public void Swipe(string view, int dx, int dy) => Act(() =>
        {
            var target = FindShown(view);
            while (target != null && target.TouchListener == null)
            {
                target = target.Parent;
            }

            if (target == null || !target.Enabled)
            {
                throw new ArgumentException($"Nothing at {view} takes a swipe.");
            }

            var (x, y) = (target.Width / 2f, 10f);
            // The Down's answer is not checked, so the moves and the Up always follow it, unlike
            // Android, where a view that does not consume the Down gets none of the rest of the
            // touch.
            target.TouchListener.OnTouch(target, new MotionEvent(MotionEventActions.Down, x, y));
            for (var step = 1; step <= 4; step++)
            {
                target.TouchListener.OnTouch(target, new MotionEvent(MotionEventActions.Move, x + dx * step / 4f, y + dy * step / 4f));
            }

            target.TouchListener.OnTouch(target, new MotionEvent(MotionEventActions.Up, x + dx, y + dy));
        });

        /// <summary>The back key first closes the keyboard, as on a phone.</summary>
        public void Back() => Act(() =>
        {
            if (_inBackground)
            {
                throw new InvalidOperationException("The app is in the background.");
            }

            if (KeyboardField != null)
            {
                HideKeyboard();
                return;
            }

            Front?.OnBackPressed();
        });

        public void Grant() => Act(() => AnswerPermissionRequest(true));

        public void Deny() => Act(() => AnswerPermissionRequest(false));

        public void PutWeightOnScale(int grams) => Act(() => SimulatedDevices.Scale.PutWeight(grams));

        public void SetBluetooth(bool on) => Act(() =>
        {
            if (on)
                SimulatedDevices.Manager.Adapter.Enable();
            else
                SimulatedDevices.Manager.Adapter.Disable();
        });

        public void Background() => Act(SendToBackground);

        public void Foreground() => Act(BringToForeground);

        public void Wait(int ms)
        {
            Mark();
            Thread.Sleep(ms);
            Run(() => { });
        }

        /// <summary>The front activity's shown views in tree order, and what the last command brought up.</summary>
        public string Screen() => Run(Render);

        private void Act(Action action)
        {
            Mark();
            Run(action);
        }

        private void Mark()
        {
            lock (_lock)
            {
                _toastMark = _toasts.Count;
                _logMark = _log.Count;
            }
        }

        #endregion

        #region Console

        /// <summary>Runs one console command and answers with the screen after it (or the help).</summary>
        public string Execute(string command)
        {
            var words = Regex.Matches(command, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
            var rest = string.Join(" ", words.Skip(2));
            string Word(int i) => i < words.Count ? words[i] : throw new ArgumentException("Missing arguments; see help.");
            int Number(int i) => int.Parse(Word(i));

            switch (words.FirstOrDefault())
            {
                case "tap": Tap(string.Join(" ", words.Skip(1))); break;
                case "type": Type(Word(1), rest); break;
                case "date": SetDate(Word(1), DateTime.Parse(Word(2), System.Globalization.CultureInfo.InvariantCulture)); break;
                case "tab": ChooseTab(Word(1), words.Count > 2 ? rest : Word(2)); break;
                case "nav": ChooseNavigationItem(Word(1)); break;
                case "swipe": Swipe(Word(1), Number(2), Number(3)); break;
                case "back": Back(); break;
                case "grant": Grant(); break;
                case "deny": Deny(); break;
                case "scale": PutWeightOnScale(Number(1)); break;
                case "bluetooth": SetBluetooth(Word(1) == "on" ? true : Word(1) == "off" ? false : throw new ArgumentException("bluetooth on|off")); break;
                case "background": Background(); break;
                case "foreground": Foreground(); break;
                case "launch": Launch(Word(1)); break;
                case "wait": Wait(Number(1)); break;
                case "screen": break;
                case "help": return Help;
                default: throw new ArgumentException($"Unknown command '{command}'; see help.");
            }

            return Screen();
        }

        /// <summary>
        /// Reads commands until quit or the end of the input; echo repeats each command, for input
        /// that comes from a pipe.
        /// </summary>
        public void RunConsole(TextReader input, TextWriter output, bool echo)
        {
            output.WriteLine(Screen());
            while (true)
            {
                if (!echo) output.Write("> ");
                var line = input.ReadLine()?.Trim();
                if (line == null || line == "quit") return;
                if (echo) output.WriteLine("> " + line);
                if (line.Length == 0) continue;

                try
                {
                    output.WriteLine(Execute(line));
                }
                catch (Exception e)
                {
                    output.WriteLine("error: " + e.Message);
                }
            }
        }

        #endregion

        #region The screen

        private ViewGroup FrontDecor => Front == null || _inBackground
            ? throw new InvalidOperationException("No screen of the app is shown.")
            : Front.Window.Decor;

        internal static IEnumerable<View> Tree(View view) =>
            new[] { view }.Concat((view as ViewGroup)?.Children.ToList().SelectMany(Tree) ?? Enumerable.Empty<View>());

        private static bool IsShown(View view)
        {
            for (var v = view; v != null; v = v.Parent)
            {
                if (v.Visibility != ViewStates.Visible) return false;
            }

            return true;
        }

        private View FindShown(string name)
        {
            var view = FindIn(FrontDecor, name);
            return IsShown(view) ? view : throw new ArgumentException($"{name} is not shown.");
        }

        /// <summary>By id name, else by text; "#k" picks the k-th (from 1) in tree order.</summary>
        private static View FindIn(View root, string name)
        {
            var match = Regex.Match(name, "^(.*?)(?:#(\\d+))?$");
            var key = match.Groups[1].Value;
            var k = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 1;
            var views = Tree(root).ToList();
            var candidates = views.Where(v => v.IdName == key).ToList();
            if (candidates.Count == 0)
            {
                candidates = views.Where(v => v is TextView t && t.Text == key).ToList();
            }

            return candidates.ElementAtOrDefault(k - 1) ?? throw new ArgumentException($"No view {name} on the screen.");
        }

        /// <summary>The id name, with #k where several views share it.</summary>
        private static Dictionary<View, string> Names(View root)
        {
            var views = Tree(root).Where(v => v.IdName != null).ToList();
            var counts = views.GroupBy(v => v.IdName).ToDictionary(g => g.Key, g => g.Count());
            var seen = new Dictionary<string, int>();
            return views.ToDictionary(v => v, v =>
            {
                seen[v.IdName] = seen.GetValueOrDefault(v.IdName) + 1;
                return counts[v.IdName] > 1 ? $"{v.IdName}#{seen[v.IdName]}" : v.IdName;
            });
        }

        private string Render()
        {
            var screen = new StringBuilder();
            if (Front == null)
            {
                screen.AppendLine("(no activity: the app is closed)");
            }
            else if (_inBackground)
            {
                screen.AppendLine($"(the app is in the background, {Front.GetType().Name} on top)");
            }
            else
            {
                screen.AppendLine($"== {Front.GetType().Name} ==");
                var names = Names(Front.Window.Decor);
                RenderView(Front.Window.Decor, 0, names, screen);
            }

            if (_permissionRequest.Answer != null)
            {
                screen.AppendLine($"permission asked: {string.Join(", ", _permissionRequest.Permissions)} (grant or deny)");
            }

            if (KeyboardField != null)
            {
                screen.AppendLine($"keyboard: {(KeyboardHint == null ? "no hint" : $"hint \"{KeyboardHint}\"")}");
            }

            lock (_lock)
            {
                foreach (var toast in _toasts.Skip(_toastMark))
                {
                    screen.AppendLine($"toast: \"{toast}\"");
                }

                foreach (var line in _log.Skip(_logMark))
                {
                    screen.AppendLine("log: " + line);
                }
            }

            return screen.ToString().TrimEnd();
        }

        /// <summary>
        /// Shown views only; a layout without an id is left out, its children are not.
        /// </summary>
        private static void RenderView(View view, int depth, Dictionary<View, string> names, StringBuilder screen)
        {
            if (view.Visibility != ViewStates.Visible) return;

            var shown = names.ContainsKey(view) || (view.GetType() != typeof(View) && !(view is ViewGroup && view.GetType().Namespace == "Android.Widget"))
                || (view is TextView t && !string.IsNullOrEmpty(t.Text));
            if (shown && !(view is DecorView))
            {
                screen.Append(' ', depth * 2).Append(names.GetValueOrDefault(view, "-")).Append(' ').Append(view.GetType().Name)
                    .AppendLine(view.Describe());
                depth++;
            }

            foreach (var child in (view as ViewGroup)?.Children ?? Enumerable.Empty<View>())
            {
                RenderView(child, depth, names, screen);
            }
        }

        #endregion
    }
}
