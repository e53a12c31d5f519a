/*
 * Pins the rules the jobs rest on: unit conversion, scale packet reading, rounding between grams
 * and ounces, choice of database language, a profile's energy and reference intakes, and journal
 * averages over a period. Most tests call static or model methods directly. Only the journal test
 * builds a TestApp, and it edits a stored item through Realm to move it out of the period.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Libra.Core.Common;
using Libra.Core.Model;
using Libra.Core.Service;
using Libra.Core.ViewModel.Journal;
using Realms;
using Xunit;
using static Libra.Core.Tests.TestApp;

namespace Libra.Core.Tests
{
    /// <summary>The rules the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Unit names ignore case and surrounding spaces ("MG", " mcg ", "KCAL"), mcg, ug and µg
        /// are the same unit, and equal unknown units ("foo", "FOO") return the value unchanged.
        /// </summary>
        [Theory]
        [InlineData(2, "kg", "g", 2000)]
        [InlineData(2, "kg", "mg", 2e6)]
        [InlineData(2, "kg", "ug", 2e9)]
        [InlineData(250, "g", "kg", 0.25)]
        [InlineData(1, "g", "mg", 1000)]
        [InlineData(1, "g", "µg", 1e6)]
        [InlineData(1500, "mg", "g", 1.5)]
        [InlineData(3, "mg", "kg", 3e-6)]
        [InlineData(5, "MG", " mcg ", 5000)]
        [InlineData(5, "mcg", "mg", 0.005)]
        [InlineData(4, "ug", "g", 4e-6)]
        [InlineData(4, "µg", "kg", 4e-9)]
        [InlineData(418.4, "kJ", "KCAL", 100)]
        [InlineData(3, "ate", "mg", 2)]
        [InlineData(3, "ate", "g", 0.002)]
        [InlineData(5, "re", "ug", 5000)]
        [InlineData(7, "mse", "mg", 7000)]
        [InlineData(3, "foo", "FOO", 3)]
        [InlineData(0, null, "kcal", 0)]
        public void ConvertValue_ConvertsBetweenKnownUnits(double value, string source, string target, double expected)
        {
            Assert.Equal(expected, Food.ConvertValue(value, source, target), 12);
        }

        /// <summary>
        /// Missing or blank units, mass against energy, and unknown units such as "cup" all throw
        /// ArgumentException.
        /// </summary>
        [Theory]
        [InlineData(null, "g")]
        [InlineData("g", null)]
        [InlineData("  ", "g")]
        [InlineData("g", "")]
        [InlineData("g", "kcal")]
        [InlineData("kcal", "mg")]
        [InlineData("kj", "g")]
        [InlineData("cup", "g")]
        public void ConvertValue_RejectsMissingAndUnconvertibleUnits(string source, string target)
        {
            Assert.Throws<ArgumentException>(() => Food.ConvertValue(1, source, target));
        }

        [Theory]
        [InlineData("Nothing")]
        [InlineData(nameof(Food.Energy))]
        public void ConvertProperty_RejectsUnknownPropertiesAndUnconvertibleUnits(string property)
        {
            // An unknown property name and an Energy value that cannot be converted both throw.
            Assert.Throws<ArgumentException>(() => new Food { Energy = 100 }.ConvertProperty(property));
        }

        /// <summary>
        /// A trailing 'w' or 'W' turns the value negative, a packet one byte short yields null, and
        /// a null packet yields null.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0x0c, 0xf4, 0x01, 0, 0, 0, (byte)'w' }, ScaleUnits.Grams, -500)]
        [InlineData(new byte[] { 0x0b, 2, 5, 0, 0, 0, 0 }, ScaleUnits.Ounces, 32.5)]
        [InlineData(new byte[] { 0x01, 1, 0, 0, 0, 0, (byte)'W', 9 }, ScaleUnits.Ounces, -16)]
        [InlineData(new byte[] { 0x0c, 0xf4, 0x01, 0, 0, 0 }, null, 0)]
        [InlineData(null, null, 0)]
        public void ParseScaleData_ReadsUnitValueAndSign(byte[] packet, ScaleUnits? unit, double value)
        {
            var measurement = ScaleHelper.ParseScaleData(packet);
            Assert.Equal((unit, value), (measurement?.Unit, measurement?.Value ?? 0));
        }

        /// <summary>
        /// Grams round to whole numbers (56.6 becomes 57, -10.4 becomes -10), while ounces keep
        /// decimals: 56.6 / 28.3495 = 1.99651.
        /// </summary>
        [Theory]
        [InlineData(ScaleUnits.Grams, 56.6, 57, 1.99651)]
        [InlineData(ScaleUnits.Ounces, 2, 57, 2)]
        [InlineData(ScaleUnits.Grams, -10.4, -10, -0.36685)]
        public void ScaleMeasurement_ConvertsBetweenGramsAndOunces(ScaleUnits unit, double value, int grams, double ounces)
        {
            var measurement = new ScaleMeasurement { Unit = unit, Value = value };
            Assert.Equal(grams, measurement.AsGrams());
            Assert.Equal(ounces, measurement.AsOunces(), 5);
        }

        /// <summary>
        /// "br" maps to Portuguese, languages without a database such as Ukrainian and French fall
        /// back to English, and so does the invariant culture.
        /// </summary>
        [Theory]
        [InlineData("de-DE", "de")]
        [InlineData("pt-BR", "pt")]
        [InlineData("uk-UA", "en")]
        [InlineData("br-FR", "pt")]
        [InlineData("fr-FR", "en")]
        [InlineData("", "en")]
        public void GetDatabaseLang_SubstitutesAndFallsBackToEnglish(string culture, string expected)
        {
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            Assert.Equal(expected, Lang.GetDatabaseLang());
        }

        /// <summary>
        /// Basal 1780 kcal times the factors 1.2, 1.375, 1.55, 1.725 and 1.9 gives each expected
        /// value.
        /// </summary>
        [Theory]
        [InlineData(PhysicalActivityTypes.NotActiveAtAll, 2136)]
        [InlineData(PhysicalActivityTypes.SlightlyActive, 2447.5)]
        [InlineData(PhysicalActivityTypes.Moderate, 2759)]
        [InlineData(PhysicalActivityTypes.Active, 3070.5)]
        [InlineData(PhysicalActivityTypes.VeryActive, 3382)]
        public void Profile_EnergyIsMifflinStJeorTimesActivityFactor(PhysicalActivityTypes activity, double kcal)
        {
            var profile = new Model.Profile { Gender = GenderTypes.Male, Weight = 80, Height = 180, BirthDate = DateTime.Today.AddYears(-30), PhysicalActivity = activity };
            Assert.Equal(kcal, profile.CalculateDailyEnergyIntake(), 9);
        }

        [Fact]
        public void Profile_AgeCountsFullYearsAndTargetsAreNeverNegative()
        {
            // 600 + 1031.25 - 5 * 39 - 161 = 1275.25 kcal basal rate: the 40th birthday is tomorrow.
            var female = new Model.Profile { Gender = GenderTypes.Female, Weight = 60, Height = 165, BirthDate = DateTime.Today.AddYears(-40).AddDays(1) };
            // The 1530.3 kcal need is consistent with targets of 50 percent carbohydrate and 20
            // percent protein at 4 kcal per gram and 30 percent fat at 9 kcal per gram: 191, 77
            // and 51 g after rounding.
            Assert.Equal(1275.25 * 1.2, female.CalculateDailyEnergyIntake(), 9);
            Assert.Equal((191, 51, 77), (female.CalculateDailyCarbIntake(), female.CalculateDailyFatIntake(), female.CalculateDailyProteinIntake()));

            var empty = new Model.Profile();
            // A profile without weight or height yields zero for the energy need and every target.
            Assert.Equal((0.0, 0, 0, 0), (empty.CalculateDailyEnergyIntake(), empty.CalculateDailyCarbIntake(), empty.CalculateDailyFatIntake(), empty.CalculateDailyProteinIntake()));
        }

        [Theory]
        [InlineData(GenderTypes.Male, 900, 90, 8, 11, 3400)]
        [InlineData(GenderTypes.Female, 700, 75, 18, 8, 2600)]
        public void Profile_ReferenceIntakesFollowGender(GenderTypes gender, double vitaminA, double vitaminC, double iron, double zinc, double potassium)
        {
            var profile = new Model.Profile { Gender = gender };
            Assert.Equal((vitaminA, vitaminC, iron, zinc, potassium),
                         (profile.CalculateRDIVitaminA(), profile.CalculateRDIVitaminC(), profile.CalculateRDIIron(), profile.CalculateRDIZinc(), profile.CalculateRDIPotassium()));
            // Calcium is 1000 for both genders, so it is checked outside the gender cases.
            Assert.Equal(1000, profile.CalculateRDICalsium());
        }

        [Fact]
        public void Journal_ShowsZeroForAPeriodWithoutItems_AndKeepsValuesWithoutDailyNeeds()
        {
            using var app = new TestApp();
            var service = Get<IJournalService>();
            var viewModel = Get<IJournalViewModel>();
            // Saving a null list must not throw, and it leaves the period without items, so the
            // average below is 0.
            service.SaveJournal(null);
            Get<IProfileService>().SaveProfile(new Model.Profile { Weight = 60, Height = 165 });

            viewModel.OnActivated();
            Assert.Equal(0, viewModel.CaloriesAverage);
            // A profile with only weight and height still gives a nonzero daily need.
            Assert.NotEqual(0, viewModel.DailyCaloriesIntake);

            service.SaveJournal(new List<JournalItem> { new JournalItem(app.Food("Egg")) { Measurement = new ScaleMeasurement { Value = 700 } } });
            viewModel.OnActivated();
            // 700 g of egg is about 1000 kcal, which averages to 143 over the 7-day period.
            Assert.Equal(143, viewModel.CaloriesAverage);

            using (var realm = Realm.GetInstance())
            using (var transaction = realm.BeginWrite())
            {
                // Dating the item ten days back moves it outside 7 days but keeps it inside 30,
                // where the same total averages to 33.
                realm.All<JournalItemDto>().Single().DateTicks = DateTime.Today.AddDays(-10).Ticks;
                transaction.Commit();
            }
            viewModel.CalculatePeriodDaysCommand.Execute(30);
            Assert.Equal(33, viewModel.CaloriesAverage);
            viewModel.CalculatePeriodDaysCommand.Execute(7);
            Assert.Equal((0, 0), (viewModel.CaloriesAverage, viewModel.TotalCarbsInGrams));
            viewModel.CalculatePeriodDaysCommand.Execute(30);

            // Saving an empty profile zeroes the daily need while the 30-day average stays 33.
            Get<IProfileService>().SaveProfile(new Model.Profile());
            service.SaveJournal(new List<JournalItem> { new JournalItem(app.Food("Egg")) { Measurement = new ScaleMeasurement { Value = 700 } } });
            viewModel.OnActivated();
            Assert.Equal((0, 33), (viewModel.DailyCaloriesIntake, viewModel.CaloriesAverage));
        }
    }
}
