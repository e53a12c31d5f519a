/*
 * Drives each Core job end to end. Every test builds a fresh TestApp, which installs the food
 * database in a temporary folder and registers test platform services. The test then resolves the
 * real services and view models through Get and checks what they store, where they navigate and
 * what they compute. The resolver and the Realm default configuration are process-wide, so each
 * test disposes its TestApp at the end. Adult and Item give the fixed profile and journal items
 * that several expected totals are worked from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Libra.Core.Common;
using Libra.Core.Model;
using Libra.Core.Service;
using Libra.Core.ViewModel.Food;
using Libra.Core.ViewModel.Journal;
using Libra.Core.ViewModel.Onboarding;
using Libra.Core.ViewModel.Profile;
using MvvmMobile.Core.ViewModel;
using Realms;
using Xunit;
using static Libra.Core.Tests.TestApp;

namespace Libra.Core.Tests
{
    /// <summary>One test per Core job, through the real services and view models.</summary>
    public class JobTests
    {
        /// <summary>
        /// Male, 80 kg, 180 cm, 30 years: Mifflin-St Jeor gives 10*80 + 6.25*180 - 5*30 + 5 = 1780
        /// kcal, and the moderate factor 1.55 makes the 2759 kcal daily need several tests expect.
        /// </summary>
        private static Model.Profile Adult() => new Model.Profile
        {
            Gender = GenderTypes.Male, Weight = 80, Height = 180,
            BirthDate = DateTime.Today.AddYears(-30), PhysicalActivity = PhysicalActivityTypes.Moderate
        };

        /// <summary>
        /// Builds a journal item from a food found by exact name, weighed in grams so AsGrams
        /// returns the given value.
        /// </summary>
        private static JournalItem Item(TestApp app, string name, double grams) =>
            new JournalItem(app.Food(name)) { Measurement = new ScaleMeasurement { Unit = ScaleUnits.Grams, Value = grams } };

        [Fact]
        public void RealmService_InstallsKeepsReplacesAndRestoresTheFoodDatabase()
        {
            using var app = new TestApp();
            var realmService = Get<IRealmService>();
            var foods = Get<IFoodService>();
            foods.AddToRecentList(app.Food("Apple"));

            // Init with the same version keeps the existing file, so the recent pick survives.
            realmService.Init(app.Folder, "1.0");
            Assert.Single(foods.GetRecentList());

            // A new version replaces the database, which drops the recent list with it.
            realmService.Init(app.Folder, "1.1");
            Assert.Empty(foods.GetRecentList());

            // A file that is not a database is replaced on Init, and the installed data is checked
            // below.
            File.WriteAllText(app.DatabasePath, "not a database");
            realmService.Init(app.Folder, "1.1");
            using (var realm = Realm.GetInstance())
            {
                Assert.Equal(30, realm.All<FoodDto>().Count());
                Assert.Equal("1.1", realm.All<FoodVersionDto>().Single().CurrentVersion);
            }

            // The next major version may have fewer parts; its file must still open.
            realmService.Init(app.Folder, "1.1.1");
            realmService.Init(app.Folder, "2.0");
            using var upgraded = Realm.GetInstance();
            Assert.Equal("2.0", upgraded.All<FoodVersionDto>().Single().CurrentVersion);
        }

        /// <summary>
        /// Matching ignores case and ranks prefix matches first: in German "an" starts Ananas, so
        /// it leads Banane and Orange, which only contain it.
        /// </summary>
        [Theory]
        [InlineData("en", "APP", "Apple,Pineapple")]
        [InlineData("de", "an", "Ananas,Banane,Orange")]
        public void FoodService_FindsFoodsOfTheUiLanguagePrefixMatchesFirst(string lang, string query, string expected)
        {
            using var app = new TestApp(lang);
            Assert.Equal(expected, string.Join(",", Get<IFoodService>().Search(query).Select(f => f.Name)));
        }

        [Fact]
        public void FoodService_RecentListHasTheNewestPickFirstAndAtMost20()
        {
            using var app = new TestApp();
            var foods = Get<IFoodService>();
            List<string> names;
            using (var realm = Realm.GetInstance())
            {
                // Every distinct food name, more than the list keeps, is picked in order, so the
                // last name must come first and the count stops at 20.
                names = realm.All<FoodDto>().Select(f => f.Name).Distinct().ToList();
            }
            foreach (var name in names)
            {
                foods.AddToRecentList(new Food { Name = name });
            }

            var recent = foods.GetRecentList();
            Assert.Equal(20, recent.Count);
            Assert.Equal(names.Last(), recent[0].Name);
        }

        [Fact]
        public void JournalService_SavesItemsDatedTodayAndReadsThePeriod()
        {
            using var app = new TestApp();
            var journal = Get<IJournalService>();
            // The date and ounce measurement set below are what SaveJournal must overwrite and
            // convert: 2 oz is 56.7 g, stored as 57.
            var item = Item(app, "Banana", 0);
            item.Date = new DateTime(2000, 1, 1);
            item.Measurement = new ScaleMeasurement { Unit = ScaleUnits.Ounces, Value = 2 };
            journal.SaveJournal(new List<JournalItem> { item });
            using (var realm = Realm.GetInstance())
            using (var transaction = realm.BeginWrite())
            {
                // A second item ten days old is written straight to the database: the 7-day read
                // must miss it and the 30-day read must include it.
                realm.Add(new JournalItemDto { Name = "Old", DateTicks = DateTime.Today.AddDays(-10).Ticks });
                transaction.Commit();
            }

            var saved = Assert.Single(journal.GetJournals(7));
            Assert.Equal(("Banana", DateTime.Today, 57, 89.0), (saved.Name, saved.Date, saved.Measurement.AsGrams(), saved.Energy));
            Assert.Equal(2, journal.GetJournals(30).Count);
        }

        [Fact]
        public async Task ProfileService_CreatesSavesAndReadsTheOneProfile()
        {
            using var app = new TestApp();
            var service = Get<IProfileService>();
            Assert.False(service.HasProfile());

            // CreateEmpyProfile stores a profile with the model's default gender and birth date.
            service.CreateEmpyProfile();
            Assert.True(service.HasProfile());
            var profile = await service.GetProfile();
            Assert.Equal((Model.Profile.DefaultGender(), Model.Profile.DefaultBirthDate()), (profile.Gender, profile.BirthDate));

            service.SaveProfile(Adult());
            // The health store now reports a height of 175, which must override the saved 180 and
            // mark height read-only, while weight, absent from the store, stays 80 and editable.
            app.Health.ReadOnlyValues[PlatformHealthValueTypes.Height] = 175;
            profile = await service.GetProfile();
            Assert.Equal((80, 175, true, false, PhysicalActivityTypes.Moderate), (profile.Weight, profile.Height, profile.HeightReadOnly, profile.WeightReadOnly, profile.PhysicalActivity));
            using var realm = Realm.GetInstance();
            // The earlier empty profile and the later saved one leave a single stored profile.
            Assert.Single(realm.All<ProfileDto>());
        }

        [Fact]
        public async Task Onboarding_EachNextSavesItsStepAndLeadsToTheNext()
        {
            using var app = new TestApp();
            await Get<IOnboardingStartViewModel>().StartCommand.Execute();
            var sex = Get<IOnboardingSexViewModel>();
            sex.Gender = GenderTypes.Male;
            await sex.NextCommand.Execute();
            var height = Get<IOnboardingHeightViewModel>();
            height.Height = 180;
            await height.NextCommand.Execute();
            var weight = Get<IOnboardingWeightViewModel>();
            weight.Weight = 80;
            await weight.NextCommand.Execute();
            var born = Get<IOnboardingBornViewModel>();
            born.BirthDate = DateTime.Today.AddYears(-30);
            await born.NextCommand.Execute();
            await Get<IOnboardingHowActiveViewModel>().NextCommand.Execute(PhysicalActivityTypes.Moderate);
            var done = Get<IOnboardingDoneViewModel>();
            // OnActivated computes the intakes read below, and GetStartedCommand leads back to
            // home.
            done.OnActivated();
            done.GetStartedCommand.Execute();

            Assert.Equal(new[] { nameof(IOnboardingSexViewModel), nameof(IOnboardingHeightViewModel), nameof(IOnboardingWeightViewModel),
                                 nameof(IOnboardingBornViewModel), nameof(IOnboardingHowActiveViewModel), nameof(IOnboardingDoneViewModel),
                                 "back to IHomeViewModel" }, app.Navigation.Log);
            // 2759 is the adult's daily need, and 2069 is consistent with three quarters of it
            // rounded (2069.25).
            Assert.Equal((2759, 2069), (done.DailyRecommendedIntake, done.ExampleCurrentIntake));
        }

        [Fact]
        public void FoodViewModel_AddsPickedFoodsByScaleOrEnteredWeightAndSavesTheMeal()
        {
            using var app = new TestApp();
            Get<IProfileService>().SaveProfile(Adult());
            var food = Get<IFoodViewModel>();
            food.OnActivated();

            // With 200 g on the scale, a picked food is added right away.
            food.UpdateMeasurementCommand.Execute(new ScaleMeasurement { Unit = ScaleUnits.Grams, Value = 200 });
            food.SearchFoodCommand.Execute();
            Get<ISearchFoodViewModel>().SelectFoodCommand.Execute(app.Food("Apple"));

            // An empty measurement sends the picked food to the enter-weight screen instead, where
            // the typed 100 g is used.
            food.UpdateMeasurementCommand.Execute(new ScaleMeasurement());
            food.SearchFoodCommand.Execute();
            Get<ISearchFoodViewModel>().SelectFoodCommand.Execute(app.Food("Banana"));
            var enterWeight = Get<IEnterFoodWeightViewModel>();
            Assert.Equal("Banana", enterWeight.SelectedFood.Name);
            enterWeight.Weight = 100;
            enterWeight.DoneCommand.Execute();

            Assert.Equal(new[] { ("Apple", 200), ("Banana", 100) }, food.AddedFoods.Select(i => (i.Name, i.Measurement.AsGrams())));
            // Totals are per-100 g values scaled by weight: apple 13.81 * 2 plus banana 22.84 * 1.
            Assert.Equal(13.81 * 2 + 22.84, food.TotalCarbs.Value, 9);
            // 345 is consistent with half of 2759 kcal at 4 kcal per gram of carbohydrate (344.9).
            Assert.Equal(345, food.CalculateDailyCarbIntake());

            food.DeleteFoodCommand.Execute(food.AddedFoods[1]);
            Assert.Equal(0.26 * 2, food.TotalProtein.Value, 9);

            // Saving empties the added list and totals, writes the meal to today's journal and
            // shows a toast; TestPlatform records the resource key.
            food.SaveToJournalCommand.Execute();
            Assert.Empty(food.AddedFoods);
            Assert.Equal(0, food.TotalFat.Value);
            Assert.Equal("Apple", Assert.Single(Get<IJournalService>().GetJournals(1)).Name);
            Assert.Equal("journal_saved", Assert.Single(app.Platform.Toasts));

            var search = Get<ISearchFoodViewModel>();
            // A search without text shows the recent list, with the later pick, Banana, first.
            search.SearchCommand.Execute(null);
            Assert.Equal(new[] { "Banana", "Apple" }, search.SearchResult.Select(f => f.Name));
        }

        [Fact]
        public void MealDetailsAndJournal_ShowTotalsAsShareOfDailyNeeds()
        {
            using var app = new TestApp();
            Get<IProfileService>().SaveProfile(Adult());
            var items = new List<JournalItem> { Item(app, "Oats, rolled", 100), Item(app, "Orange", 200) };
            var payload = Get<IJournalItemsPayload>();
            payload.Items = items;

            var meal = Get<IMealDetailsViewModel>();
            meal.InitWithPayload(Get<IPayloads>().Add(payload));
            // The 473 kcal meal is about 17 percent of the daily 2759.
            Assert.Equal((2759, 473, 26, 118), (meal.DailyCaloriesIntake, meal.Calories, meal.CarbsPercent, meal.VitaminCPercent));

            Get<IJournalService>().SaveJournal(items);
            var journal = Get<IJournalViewModel>();
            journal.OnActivated();
            // The journal averages over the period days: 473 kcal over 7 days rounds to 68, and
            // over 30 days to 16.
            Assert.Equal((68, 4), (journal.CaloriesAverage, journal.CarbsPercent));
            journal.CalculatePeriodDaysCommand.Execute(30);
            Assert.Equal((30, 16, 1), (journal.CurrentPeriodDays, journal.CaloriesAverage, journal.CarbsPercent));
        }

        [Fact]
        public async Task ProfileViewModel_ListsFiveRowsAndSavesAnEditedRow()
        {
            using var app = new TestApp();
            Get<IProfileService>().SaveProfile(Adult());
            var viewModel = Get<IProfileViewModel>();
            viewModel.OnActivated();
            // Rows come in a fixed order, with weight and height first, and ProfileViewModel's
            // index constants address them.
            Assert.Equal(new[] { 80, 180 }, viewModel.UserProfile.Take(2).Select(r => r.AsNumber().Value));
            Assert.Equal(new[] { "weight", "height", "born", "activity_level", "sex" }, viewModel.UserProfile.Select(r => r.Title));

            var weight = viewModel.UserProfile[ProfileViewModel.ProfileValueWeight].AsNumber();
            weight.Value = 82;
            await viewModel.UpdateProfileCommand.Execute(weight);
            var gender = viewModel.UserProfile[ProfileViewModel.ProfileValueGender].AsOptions();
            // Options hold resource keys, which TestPlatform returns unchanged, so the female
            // option is chosen by its key.
            gender.Value = "you_are_female";
            await viewModel.UpdateProfileCommand.Execute(gender);

            var profile = await Get<IProfileService>().GetProfile();
            Assert.Equal((82, GenderTypes.Female, 180), (profile.Weight, profile.Gender, profile.Height));
        }

        [Fact]
        public void FoodConversionAndScalePacket_ArePublicCalls()
        {
            using var app = new TestApp();
            // 100 kcal is 418.4 kJ at 4.184 kJ per kcal.
            Assert.Equal(0.721, app.Food("Cheddar cheese").ConvertProperty(nameof(Food.Calcium)), 9);
            Assert.Equal(418.4, Food.ConvertValue(100, "kcal", "kJ"), 9);
            var measurement = ScaleHelper.ParseScaleData(new byte[] { 0x0c, 0xf4, 0x01, 0, 0, 0, 0 });
            Assert.Equal((ScaleUnits.Grams, 500.0), (measurement.Unit, measurement.Value));
        }
    }
}
