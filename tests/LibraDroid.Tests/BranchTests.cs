/*
 * Checks the branches the food screen takes inside the jobs. It checks whether the meal list
 * appears at all and in what order its rows come. It checks which of the three scale panels is
 * visible as the connection changes or is blocked by Bluetooth or a refused location prompt. It
 * also checks which swipes open or close a row's delete button. Each test starts with Start or
 * StartWithScale and reads the screen back through Phone.
 */
using System.Collections.Generic;
using System.Linq;
using Libra.Core.Service;
using MvvmMobile.Core.Mvvm.Api;
using Xunit;

namespace Libra.Droid.Tests
{
    /// <summary>The branches the jobs rest on: the meal list's rows, the scale panels and the row swipe.</summary>
    public class BranchTests : AppTest
    {
        /// <summary>
        /// Ids of the three scale panels; the scale tests treat none of them being visible as the
        /// hidden state.
        /// </summary>
        private const string Searching = "foodOverview_searchScaleLayout";
        private const string Connecting = "foodOverview_connectingScaleLayout";
        private const string Weight = "foodOverview_quadrantOneLayout";

        [Fact]
        public void FoodList_ShowsNothingForAnEmptyMeal_ElseHeaderFoodRowsThenButtons()
        {
            StartWithScale();
            Assert.False(Shows("foodOverview_recyclerView"));
            Assert.DoesNotContain("Ingredients", Texts());

            AddFood("Apple", 200);
            AddFood("Banana", 150);

            // In screen order each row's Delete comes before the food's name and weight, so a row
            // reads Delete, Apple, 200 g; the meal's two buttons close the list.
            Assert.Equal(new[] { "Ingredients", "Delete", "Apple", "200 g", "Delete", "Banana", "150 g", "Add to journal", "Details" },
                Texts().SkipWhile(t => t != "Ingredients").Take(9));
        }

        [Fact]
        public void ScalePanels_FollowTheConnection_SearchingConnectingConnected_AllHiddenWhenBluetoothGoesOff()
        {
            Start();
            Phone.Tap("onboarding_start_abort_button");
            Assert.False(Shows(Searching) || Shows(Connecting) || Shows(Weight));

            // Each scale state change records the visible panels joined by "+", or "none", so two
            // panels shown at once would land as one combined entry and fail the match.
            var seen = new List<string>();
            Phone.Run(() => Resolver.Resolve<IScaleService>().ScaleStateChanged += (s, e) =>
                seen.Add(string.Join("+", new[] { Searching, Connecting, Weight }.Where(Shows).DefaultIfEmpty("none"))));
            Phone.Grant();
            Phone.SetBluetooth(false);

            // Granting location must step through exactly three states with one panel each, and
            // turning Bluetooth off must end with no panel.
            Assert.Equal(new[] { Searching, Connecting, Weight, "none" }, seen);
        }

        [Fact]
        public void ScalePanels_BluetoothOff_ToastInsteadOfAskingForLocation()
        {
            Start(bluetooth: false);
            Phone.Tap("onboarding_start_abort_button");

            Assert.Contains("Bluetooth is off. Turn it on to use the scale.", Phone.Toasts);
            Assert.DoesNotContain("permission asked", Phone.Screen());
            Assert.False(Shows(Searching) || Shows(Connecting) || Shows(Weight));
        }

        [Fact]
        public void ScalePanels_LocationRefused_StayHidden_AndItIsNotAskedAgain()
        {
            Start();
            Phone.Tap("onboarding_start_abort_button");
            Phone.Deny();
            Phone.ChooseNavigationItem("navigation_journal");
            Phone.ChooseNavigationItem("navigation_food");

            // Coming back to the food tab after a refusal must not raise the location prompt a
            // second time.
            Assert.DoesNotContain("permission asked", Phone.Screen());
            Assert.False(Shows(Searching) || Shows(Connecting) || Shows(Weight));
        }

        [Fact]
        public void Swipe_LeftOpensTheDeleteButton_TapOrRightSwipeCloses_VerticalDoesNothing()
        {
            StartWithScale();
            AddFood("Apple", 200);
            // A row counts as open when its main layout sits at margin -80.
            bool Open() => Phone.Screen().Contains("listItemFood_mainLayout RelativeLayout margin=-80");

            Phone.Swipe("listItemFood_mainLayout", -100, 0);
            Assert.True(Open());
            Phone.Tap("listItemFood_mainLayout");
            Assert.False(Open());

            // A short left swipe of 30 opens the row just as the 100 one did, and a right swipe
            // closes it.
            Phone.Swipe("listItemFood_mainLayout", -30, 0);
            Assert.True(Open());
            Phone.Swipe("listItemFood_mainLayout", 100, 0);
            Assert.False(Open());

            // A mostly vertical move with a small left part leaves the row closed.
            Phone.Swipe("listItemFood_mainLayout", -20, -100);
            Assert.False(Open());
        }
    }
}
