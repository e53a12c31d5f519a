/*
 * Persists one food journal entry in Realm. It links the entry to a meal and a day through plain
 * values, and holds the food's name, source keys and nutrient amounts inline as its own
 * properties.
 */
using Realms;

namespace Libra.Core.Model
{
    /// <summary>
    /// Deriving from RealmObject makes Realm store each public auto-property. Id has no
    /// [PrimaryKey] attribute, so Realm does not enforce that it is unique.
    /// </summary>
    public class JournalItemDto : RealmObject
    {
        public string Id { get; set; }

        /// <summary>
        /// This is a string key, not a Realm relationship, so deleting a meal leaves its entries
        /// untouched.
        /// </summary>
        public string MealId { get; set; }

        /// <summary>
        /// The date is a plain long, so filtering or sorting by date compares numbers.
        /// </summary>
        public long DateTicks { get; set; }


        // START FOOD DATA
        public double WeightInGrams { get; set; }

        /// <summary>
        /// The int defaults to 0 when never set.
        /// </summary>
        public int FoodExplorerId { get; set; }

        public string BLS_Schlüssel { get; set; }

        public string Lang { get; set; }

        public string Name { get; set; }

        public double Alcohol { get; set; }

        public double BetaCarotene { get; set; }

        public double Biotin { get; set; }

        public double Calcium { get; set; }

        public double Carbs { get; set; }

        public double Chloride { get; set; }

        public double Cholesterol { get; set; }

        public double Copper { get; set; }

        public double Energy { get; set; }

        public double Fat { get; set; }

        public double FatMonounsaturated { get; set; }

        public double FatPolyunsaturated { get; set; }

        public double FatSaturated { get; set; }

        public double Fiber { get; set; }

        public double Folate { get; set; }

        public double Iodine { get; set; }

        public double Iron { get; set; }

        public double Magnesium { get; set; }

        public double Niacin { get; set; }

        public double PantothenicAcid { get; set; }

        public double Potassium { get; set; }

        public double Protein { get; set; }

        public double ProteinAnimal { get; set; }

        public double ProteinPlant { get; set; }

        public double Retinol { get; set; }

        public double Selenium { get; set; }

        public double Sodium { get; set; }

        public double Starch { get; set; }

        public double Sugar { get; set; }

        public double Thiamin { get; set; }

        public double VitaminA { get; set; }

        public double VitaminB2 { get; set; }

        public double VitaminB5 { get; set; }

        public double VitaminB6 { get; set; }

        public double VitaminB12 { get; set; }

        public double VitaminC { get; set; }

        public double VitaminD { get; set; }

        public double VitaminE { get; set; }

        public double Water { get; set; }

        /// <summary>
        /// Each nutrient defaults to 0, so an unset value looks the same as a real zero.
        /// </summary>
        public double Zinc { get; set; }
        // END FOOD DATA
   }
}
