/*
 * Drives each of the app's user jobs end to end on the phone: first start and onboarding,
 * connecting the scale, searching and weighing food into a meal, meal details, saving to the
 * journal, editing the profile, returning from the background and opening the control example.
 * Each test checks what the user would see: the front activity, texts, toasts, progress bar values
 * and log lines. Several figures are derived from one another, such as a meal's calories and carbs
 * reappearing as 7- and 30-day journal averages. The 2502 kcal and 313 g carb targets seen in
 * several tests change to 3067 and 383 when the activity level is raised.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Libra.Droid.Tests
{
    /// <summary>The app's jobs, each as a user does it on the phone.</summary>
    public class JobTests : AppTest
    {
        /// <summary>
        /// The log line written on app start; the background test counts it to prove a second one
        /// on return.
        /// </summary>
        private const string AppStarted = "AppCenter: event App Started";

        [Fact]
        public void Start_ShowsSplashThenHomeOnFoodTab_InstallsFoodDatabase_LogsAppStarted()
        {
            // The first start must install the food database file in the data folder and log the
            // start event.
            Start();
            Assert.True(File.Exists(Path.Combine(DataFolder, "food.realm")));
            Assert.Contains(AppStarted, Phone.Log);
            Phone.Tap("onboarding_start_abort_button");

            // The second start skips onboarding and goes through the splash screen to home, on the
            // food tab titled Meal.
            Start();
            Assert.Equal(new[] { "SplashActivity", "HomeActivity" }, Phone.Activities.Select(a => a.GetType().Name));
            Assert.Equal("Meal", Text("home_toolbar_title_view"));
            Assert.Contains("[navigation_food \"Food\"]", Phone.Screen());
        }

        [Fact]
        public void Onboarding_GoesThroughEveryScreen_ShowsDailyCalories_ThenHome()
        {
            Start();
            Assert.Equal("OnboardingStartActivity", Front);
            Phone.Tap("onboarding_start_start_button");
            Phone.Tap("onboarding_sex_radiobutton_male");
            Phone.Tap("onboarding_next_button");

            // Tapping next with no height typed keeps the height screen and shows a toast.
            Phone.Tap("onboarding_next_button");
            Assert.Equal("OnboardingHeightActivity", Front);
            Assert.Equal("Please enter your height as a whole number.", Phone.Toasts.Last());
            Phone.Type("onboarding_height_input_edittext", "175");
            Phone.Tap("onboarding_next_button");

            // A decimal weight such as 70.5 is refused the same way, while 70 is accepted.
            Phone.Type("onboarding_weight_edittext_weight", "70.5");
            Phone.Tap("onboarding_next_button");
            Assert.Equal("OnboardingWeightActivity", Front);
            Assert.Equal("Please enter your weight as a whole number.", Phone.Toasts.Last());
            Phone.Type("onboarding_weight_edittext_weight", "70");
            Phone.Tap("onboarding_next_button");

            Phone.SetDate("onboarding_born_datepicker", new DateTime(1990, 5, 1));
            Phone.Tap("onboarding_next_button");
            Phone.Tap("onboarding_howactive_info_button");
            Assert.Equal("OnboardingHowActiveInfoActivity", Front);
            Phone.Tap("onboarding_howactive_info_next_button");
            Assert.Equal("OnboardingHowActiveActivity", Front);
            Phone.Tap("onboarding_howactive_swim_button");

            // Only the shape of a four-digit calorie figure is checked, not its value.
            Assert.Matches(@"^Your recommended daily intake is \d{4} kcal$", Text("onboarding_done_heading"));
            Assert.Contains("AppCenter: event Onboarding Ended", Phone.Log);
            Phone.Tap("onboarding_get_started_button");
            Assert.Equal("HomeActivity", Front);
            Phone.ChooseNavigationItem("navigation_profile");
            // The swim button maps to the level "Active", and the birth date shows as
            // month/day/year.
            Assert.Equal(new[] { "Weight", "70", "kg", "Height", "175", "cm", "Born", "5/1/1990", "Activity level", "Active", "Sex", "Male" },
                Texts().SkipWhile(t => t != "Weight").Take(12));
        }

        [Fact]
        public void Onboarding_Cancelled_LeavesAnEmptyProfile_AndIsNotOfferedAgain()
        {
            Start();
            Phone.Tap("onboarding_start_abort_button");
            Assert.Equal("HomeActivity", Front);
            Phone.ChooseNavigationItem("navigation_profile");
            // Cancelling leaves zero weight and height, and the next start goes straight home
            // without onboarding.
            Assert.Equal(new[] { "Weight", "0", "kg", "Height", "0", "cm" }, Texts().SkipWhile(t => t != "Weight").Take(6));

            Start();
            Assert.Equal("HomeActivity", Front);
        }

        [Fact]
        public void Scale_LocationGranted_ConnectsAndShowsTheWeight()
        {
            Start();
            Onboard();
            // Onboarding ends with the coarse location prompt; once granted, the scale reads 0 g
            // until a weight is put on it.
            Assert.Contains("permission asked: android.permission.ACCESS_COARSE_LOCATION", Phone.Screen());
            Phone.Grant();
            Assert.Equal("0 g", Text("foodOverview_weightTextView"));

            Phone.PutWeightOnScale(250);
            Assert.Equal("250 g", Text("foodOverview_weightTextView"));
        }

        [Fact]
        public void SearchFood_ListsRecentFoods_AndMatchesInTheUiLanguage_NamePrefixFirst()
        {
            // Under German, search matches German names only. "e" puts Ei first because its name
            // starts with e, then Apfel and Banane, which merely contain it. Egg does not appear.
            Start("de");
            Phone.Tap("onboarding_start_abort_button");
            Phone.Grant();
            Phone.PutWeightOnScale(60);
            Phone.Tap("foodOverview_searchButton");
            // Before any food has been picked the search shows no recent foods.
            Assert.False(Shows("listItemFoodSearch_titleTextView"));

            Phone.Type("searchFood_searchView", "e");
            Assert.Equal(new[] { "Ei", "Apfel", "Banane" }, Texts().SkipWhile(t => t != "Ei").Take(3));
            Assert.DoesNotContain("Egg", Texts());

            // Picking Ei with 60 g on the scale adds it at that weight without asking, and it then
            // heads the recent list.
            Phone.Tap("Ei");
            Assert.Equal("HomeActivity", Front);
            Assert.Equal(new[] { "Ei", "60 g" }, Texts().SkipWhile(t => t != "Ei").Take(2));
            Phone.Tap("foodOverview_searchButton");
            Assert.Equal("Ei", Text("listItemFoodSearch_titleTextView"));
        }

        [Fact]
        public void AddToMeal_WithoutScaleWeight_AsksForAWholeNumberAbove0_AndMetersFollow()
        {
            Start();
            Onboard();
            // Denying location leaves no scale weight, so picking a food opens the weight entry
            // screen; cancelling there adds nothing.
            Phone.Deny();
            Phone.Tap("foodOverview_searchButton");
            Phone.Type("searchFood_searchView", "Appl");
            Phone.Tap("Apple");
            Phone.Tap("activityEnterFoodWeightCancelButton");
            Assert.Equal("HomeActivity", Front);
            Assert.False(Shows("listItemFood_mainLayout"));

            Phone.Tap("foodOverview_searchButton");
            Phone.Tap("Apple");
            // Zero is rejected and the entry screen stays in front; 200 is then accepted.
            Phone.Type("activityEnterFoodWeightEditText", "0");
            Phone.Tap("activityEnterFoodWeightDoneButton");
            Assert.Equal("EnterFoodWeightActivity", Front);
            Phone.Type("activityEnterFoodWeightEditText", "200");
            Phone.Tap("activityEnterFoodWeightDoneButton");

            Assert.Equal("HomeActivity", Front);
            Assert.Equal(new[] { "Apple", "200 g" }, Texts().SkipWhile(t => t != "Apple").Take(2));
            var screen = Phone.Screen();
            // Bars read value/max: 200 g of apple gives 28 of 313 g carbs, 0 of 83 g fat and 1 of
            // 125 g protein.
            Assert.Contains("carb_progress_bar ProgressBar 28/313", screen);
            Assert.Contains("fat_progress_bar ProgressBar 0/83", screen);
            Assert.Contains("protein_progress_bar ProgressBar 1/125", screen);
            Assert.Equal("Carbs 28 g", Text("carb_progress_bar_text_value"));

            Phone.Tap("foodOverview_searchButton");
            Phone.Tap("Apple");
            // 3000 g more takes carbs to 442 g; the bar stops at its 313 maximum while the text
            // shows the full sum.
            Phone.Type("activityEnterFoodWeightEditText", "3000");
            Phone.Tap("activityEnterFoodWeightDoneButton");
            Assert.Contains("carb_progress_bar ProgressBar 313/313", Phone.Screen());
            Assert.Equal("Carbs 442 g", Text("carb_progress_bar_text_value"));
        }

        [Fact]
        public void Delete_SwipedRowsButton_RemovesTheRow_AndMetersFollow()
        {
            StartWithScale();
            AddFood("Apple", 200);
            AddFood("Banana", 150);
            // Apple 200 g and Banana 150 g give 62 g carbs, so the banana adds 34 g; deleting it
            // leaves Apple's 28 g.
            Assert.Equal("Carbs 62 g", Text("carb_progress_bar_text_value"));

            // "#2" picks the second food row, which is swiped open before its delete button is
            // tapped.
            Phone.Swipe("listItemFood_mainLayout#2", -100, 0);
            Phone.Tap("listItemFood_deleteButton#2");

            Assert.DoesNotContain("Banana", Texts());
            Assert.Contains("Apple", Texts());
            Assert.Equal("Carbs 28 g", Text("carb_progress_bar_text_value"));

            // An opened row that is bound anew stays closed on a swipe to the right.
            Phone.Swipe("listItemFood_mainLayout", -100, 0);
            AddFood("Banana", 150);
            Phone.Swipe("listItemFood_mainLayout#1", 100, 0);
            // No margin anywhere on screen means every row is closed.
            Assert.DoesNotContain("margin=", Phone.Screen());
        }

        [Fact]
        public void MealDetails_ShowCaloriesAgainstIntake_MacroPercentages_Grams_VitaminsAndMinerals()
        {
            StartWithScale();
            AddFood("Apple", 200);
            Phone.Tap("listItemFoodButton_mealButton");

            Assert.Equal("MealDetailsActivity", Front);
            // 200 g of apple is 104 kcal of the 2502 kcal daily intake; "Carbs 9%" is 28 g of the
            // 313 g target, 8.9% rounded.
            Assert.Contains("activityMealDetailsCaloriesProgressBar ProgressBar 104/2502", Phone.Screen());
            Assert.Equal("of 2502 kcal recommended per day", Text("activityMealDetailsCaloriesRecommendedTextView"));
            Assert.Equal("Carbs 9%", Text("activityMealDetailsCarbsProgressBarTextView"));
            Assert.Equal("28 g", Text("activityMealDetailsTotalCarbsTextView"));
            Assert.Equal("12 %", Text("activityMealDetailsVitaminCTextView"));
            Assert.Equal("8 %", Text("activityMealDetailsPotassiumTextView"));

            Phone.Back();
            // 700 g of oats takes the meal to 2757 kcal; the bar clamps at 2502 while the text and
            // the 160% carb share go past the target.
            AddFood("Oats", 700);
            Phone.Tap("listItemFoodButton_mealButton");
            Assert.Contains("activityMealDetailsCaloriesProgressBar ProgressBar 2502/2502", Phone.Screen());
            Assert.Equal(("2757", "Carbs 160%"), (Text("activityMealDetailsCaloriesProgressBarTextView"), Text("activityMealDetailsCarbsProgressBarTextView")));
        }

        [Fact]
        public void AddToJournal_SavesWithAToast_AndClearsTheMeal()
        {
            StartWithScale();
            AddFood("Apple", 200);
            Phone.Tap("listItemFoodButton_addButton");

            // Saving shows the toast, empties the meal and resets the carb meter to 0 g.
            Assert.Equal("Meal saved to the journal", Phone.Toasts.Last());
            Assert.False(Shows("listItemFood_mainLayout"));
            Assert.Equal("Carbs 0 g", Text("carb_progress_bar_text_value"));
        }

        [Fact]
        public void Journal_ShowsAveragesTotalsAndPercentages_For7And30Days()
        {
            StartWithScale();
            // 700 g of apple is 364 kcal (3.5 × 104) and about 97 g carbs, saved as one meal.
            AddFood("Apple", 700);
            Phone.Tap("listItemFoodButton_addButton");
            Phone.ChooseNavigationItem("navigation_journal");

            Assert.Equal("Journal", Text("home_toolbar_title_view"));
            // The 7-day view averages over seven days: 364 / 7 = 52 kcal, and 97 / 7 ≈ 13.9 g is
            // 4% of 313 g, while total carbs stay at 97 g.
            Assert.Equal("52", Text("journal_macro_calories_textview"));
            Assert.Equal("97 g", Text("journal_totalCarbs_textview"));
            Assert.Equal("Carbs 4%", Text("journal_meter_carbs_textview"));

            Phone.ChooseTab("journal_period_tablayout", "30 days");
            // Over 30 days the same meal averages 364 / 30 ≈ 12 kcal and about 1% of the carb
            // target.
            Assert.Equal("12", Text("journal_macro_calories_textview"));
            Assert.Equal("Carbs 1%", Text("journal_meter_carbs_textview"));

            Phone.ChooseNavigationItem("navigation_food");
            // 5000 g of oats lifts the 7-day average to 2759 kcal; the bar clamps at 2502 while
            // the text shows the figure and a 159% carb share.
            AddFood("Oats", 5000);
            Phone.Tap("listItemFoodButton_addButton");
            Phone.ChooseNavigationItem("navigation_journal");
            Assert.Contains("journal_macro_calories_progressbar ProgressBar 2502/2502", Phone.Screen());
            Assert.Equal(("2759", "Carbs 159%"), (Text("journal_macro_calories_textview"), Text("journal_meter_carbs_textview")));
        }

        [Fact]
        public void Profile_RowOpensItsEditor_ChangeShows_MovesTargets_AndSurvivesRestart()
        {
            Start();
            Onboard();
            Phone.Deny();
            Phone.ChooseNavigationItem("navigation_profile");
            // Tapping a profile row's label opens its editor as a radio group, and picking an
            // option updates the shown value at once.
            Phone.Tap("Activity level");
            Assert.True(Shows("optionsRadioGroup"));
            Phone.Tap("Very active");
            Assert.Equal("Very active", Text("valueTextView#2"));

            Phone.ChooseNavigationItem("navigation_journal");
            // Very active raises the daily intake to 3067 kcal; after a restart the carb target is
            // 383 g and the choice is still shown.
            Assert.Equal("of 3067 kcal recommended per day", Text("journal_macro_calories_recommended_textview"));

            Start();
            Assert.Contains("carb_progress_bar ProgressBar 0/383", Phone.Screen());
            Phone.ChooseNavigationItem("navigation_profile");
            Assert.Equal("Very active", Text("valueTextView#2"));
        }

        [Fact]
        public void BackgroundAndBack_LogsAppStartedAgain()
        {
            Start();
            Phone.Tap("onboarding_start_abort_button");
            Phone.Background();
            Phone.Foreground();

            // Going to the background and back logs App Started a second time and returns to home.
            Assert.Equal(2, Phone.Log.Count(l => l == AppStarted));
            Assert.Equal("HomeActivity", Front);
        }

        [Fact]
        public void ControlExample_OpensWhenLaunchedByName()
        {
            Start();
            // Launching by activity name opens the control example, whose screen shows the text
            // Libra.
            Phone.Launch("_ControlExampleActivity");

            Assert.Equal("_ControlExampleActivity", Front);
            Assert.Contains("Libra", Texts());
        }
    }
}
