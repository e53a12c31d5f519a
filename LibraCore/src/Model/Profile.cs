using System;

namespace Libra.Core.Model
{
    /// <summary>
    /// The user's body data and the daily targets derived from it. The *ReadOnly flags mark values
    /// that come from the platform health store and may not be edited here.
    /// </summary>
    public class Profile
    {
        public GenderTypes Gender { get; set; } = DefaultGender();
        public DateTime BirthDate { get; set; } = DefaultBirthDate();

        /// <summary>In cm.</summary>
        public int Height { get; set; }

        /// <summary>In kg.</summary>
        public int Weight { get; set; }

        public PhysicalActivityTypes PhysicalActivity { get; set; }

        public bool GenderReadOnly { get; set; }
        public bool BirthDateReadOnly { get; set; }
        public bool HeightReadOnly { get; set; }
        public bool WeightReadOnly { get; set; }
        public bool PhysicalActivityReadOnly { get; set; }

        /// <summary>
        /// A 30-year-old, so pickers open near a typical adult age instead of at year 1.
        /// </summary>
        public static DateTime DefaultBirthDate() => new DateTime(DateTime.Today.Year - 30, 1, 1);

        public static GenderTypes DefaultGender() => GenderTypes.Female;

        /// <summary>
        /// Mifflin–St Jeor basal rate times the activity factor, in kcal. Clamped at 0 because an
        /// empty profile (no height or weight yet) would give a negative rate.
        /// </summary>
        public double CalculateDailyEnergyIntake()
        {
            var today = DateTime.Today;
            var age = today.Year - BirthDate.Year;
            if (BirthDate.Date > today.AddYears(-age))
            {
                age--;
            }
            var basalRate = 10.0 * Weight + 6.25 * Height - 5.0 * age + (Gender == GenderTypes.Male ? 5 : -161);

            double[] activityFactors = { 1.2, 1.375, 1.55, 1.725, 1.9 };
            return Math.Max(0, basalRate * activityFactors[(int)PhysicalActivity]);
        }

        /// <summary>50 % of the energy at 4 kcal per gram.</summary>
        public int CalculateDailyCarbIntake() => (int)Math.Round(CalculateDailyEnergyIntake() * 0.5 / 4);

        /// <summary>30 % of the energy at 9 kcal per gram.</summary>
        public int CalculateDailyFatIntake() => (int)Math.Round(CalculateDailyEnergyIntake() * 0.3 / 9);

        /// <summary>20 % of the energy at 4 kcal per gram.</summary>
        public int CalculateDailyProteinIntake() => (int)Math.Round(CalculateDailyEnergyIntake() * 0.2 / 4);

        // Reference daily intakes: US RDAs (adequate intakes for vitamin D and potassium) for adults,
        // in the unit Food stores each nutrient in (Food.*Unit).

        public double CalculateRDIVitaminA() => ByGender(900, 700);     // ug
        public double CalculateRDIVitaminB2() => ByGender(1.3, 1.1);    // mg
        public double CalculateRDIVitaminB6() => 1.3;                    // mg
        public double CalculateRDIVitaminB12() => 2.4;                   // ug
        public double CalculateRDIVitaminC() => ByGender(90, 75);       // mg
        public double CalculateRDIVitaminD() => 15;                      // ug
        public double CalculateRDIVitaminE() => 15;                      // mg
        public double CalculateRDIIron() => ByGender(8, 18);            // mg
        public double CalculateRDICalsium() => 1000;                     // mg
        public double CalculateRDICopper() => 0.9;                       // mg
        public double CalculateRDIMagnesium() => ByGender(420, 320);    // mg
        public double CalculateRDIZinc() => ByGender(11, 8);            // mg
        public double CalculateRDIPotassium() => ByGender(3400, 2600);  // mg

        private double ByGender(double male, double female) => Gender == GenderTypes.Male ? male : female;
    }
}
