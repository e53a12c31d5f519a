/*
 * Defines one stored food record in a Realm database: identifiers, a language and name, and a flat
 * set of nutrient amounts. Realm maps each public auto-property to a stored column, so adding,
 * renaming or retyping a property changes the database schema.
 */
using Realms;

namespace Libra.Core.Model
{
    /// <summary>
    /// Realm objects are live: once added to a realm, setting a property must happen inside a write
    /// transaction.
    /// </summary>
    public class FoodDto : RealmObject
    {
        public long LastSelectedTicks { get; set; }

        public int FoodExplorerId { get; set; }

        /// <summary>
        /// Realm string properties may hold null, unlike the numeric ones below.
        /// </summary>
        public string BLS_Schlüssel { get; set; }

        /// <summary>
        /// Indexing speeds equality queries on this column at the cost of extra storage and slower
        /// writes.
        /// </summary>
        [Indexed]
        public string Lang { get; set; }

        [Indexed]
        public string Name { get; set; }

        /// <summary>
        /// Every nutrient is a non-nullable double, so a missing value reads as 0 and cannot be
        /// told from a measured zero; no units are recorded here.
        /// </summary>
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

        public double Folate { get; set; }

        public double Fiber { get; set; }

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

        public double VitaminB5 { get; set; }

        public double VitaminB2 { get; set; }

        public double VitaminB6 { get; set; }

        public double VitaminB12 { get; set; }

        public double VitaminC { get; set; }

        public double VitaminD { get; set; }

        public double VitaminE { get; set; }

        public double Water { get; set; }

        public double Zinc { get; set; }
    }
}
