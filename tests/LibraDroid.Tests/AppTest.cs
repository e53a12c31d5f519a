using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android;
using Android.Runtime;
using Libra.Droid.Code.UI.Splash;
using Xunit;

// Resolver, Device.Current and Application.Context are static: one phone at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Libra.Droid.Tests
{
    /// <summary>
    /// Starts the app on the device stand-in as the launcher does, on a data folder of its own
    /// that a restart keeps; the user's steps shared by several tests live here.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "libra-test-" + Guid.NewGuid().ToString("N"));

        protected Device Phone { get; private set; }

        /// <summary>A second call is a restart: a new phone process on the same data.</summary>
        protected void Start(string language = "en", bool bluetooth = true)
        {
            Phone?.Dispose();
            Phone = new Device(DataFolder, language);
            Phone.SetBluetooth(bluetooth);
            Phone.Run(() => new LibraApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate());
            Phone.Launch(typeof(SplashActivity));
        }

        /// <summary>From the onboarding start screen to home: 180 cm, 80 kg, born 1996, moderately active.</summary>
        protected void Onboard()
        {
            Phone.Tap("onboarding_start_start_button");
            Phone.Tap("onboarding_next_button");
            Phone.Type("onboarding_height_input_edittext", "180");
            Phone.Tap("onboarding_next_button");
            Phone.Type("onboarding_weight_edittext_weight", "80");
            Phone.Tap("onboarding_next_button");
            Phone.Tap("onboarding_next_button");
            Phone.Tap("onboarding_howactive_cycling_button");
            Phone.Tap("onboarding_get_started_button");
        }

        /// <summary>A first start onboarded, with the scale connected (location granted).</summary>
        protected void StartWithScale()
        {
            Start();
            Onboard();
            Phone.Grant();
        }

        /// <summary>Picks the food in the search (the first match of its name) with that weight on the scale.</summary>
        protected void AddFood(string name, int grams)
        {
            Phone.PutWeightOnScale(grams);
            Phone.Tap("foodOverview_searchButton");
            Phone.Type("searchFood_searchView", name);
            Phone.Tap("listItemFoodSearch_titleTextView#1");
        }

        protected string Front => Phone.FrontActivity.GetType().Name;

        /// <summary>Whether the screen shows a view of that name.</summary>
        protected bool Shows(string name) =>
            Regex.IsMatch(Phone.Screen(), $@"^\s*{Regex.Escape(name)}(#\d+)? ", RegexOptions.Multiline);

        /// <summary>The shown texts, top to bottom.</summary>
        protected string[] Texts() =>
            Regex.Matches(Phone.Screen(), "^[^\"\\n]*? \\w+ \"([^\"]*)\"", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();

        /// <summary>The text of the view of that name.</summary>
        protected string Text(string name) =>
            Regex.Match(Phone.Screen(), $@"^\s*{Regex.Escape(name)} \w+ ""([^""]*)""", RegexOptions.Multiline).Groups[1].Value;

        public void Dispose()
        {
            Phone?.Dispose();
            Directory.Delete(DataFolder, true);
        }
    }
}
