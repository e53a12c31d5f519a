using System;
using System.Linq;

namespace Libra.Core.Model
{
    /// <summary>
    /// Represents a food and its nutritional data.
    /// </summary>
    public class Food
    {
        /// <summary>
        /// Stores the consumption timestamp.
        /// </summary>
		public DateTime LastSelected { get; set; }

        /// <summary>
        /// Stores the ID of the nutrient.
        /// </summary>
		public int FoodExplorerId { get; set; }

        /// <summary>
        /// Stores the highest level key in the BLS system. Stores java-api ID in items.
        /// </summary>
        public string BLS_Schlüssel { get; set; }

        /// <summary>
        /// Stores the language.
        /// </summary>
		public string Lang { get; set; }

        /// <summary>
        /// Stores the name of the food.
        /// </summary>
		public string Name { get; set; }
		
		/// <summary>
		/// Each constant gives the unit its matching property is stored in. ConvertProperty finds
		/// it by the name property + "Unit", so every convertible property needs one, declared as a
		/// const field.
		/// </summary>
		public const FoodComponentUnitEnum AlcoholUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum BetaCaroteneUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum BiotinUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum CalciumUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum CarbsUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum ChlorideUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum CholesterolUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum CopperUnit = FoodComponentUnitEnum.mg;
		/// <summary>
		/// Energy is the only property in an energy unit. It can convert only to kcal or kJ, never
		/// to a mass unit.
		/// </summary>
		public const FoodComponentUnitEnum EnergyUnit = FoodComponentUnitEnum.kcal;
		public const FoodComponentUnitEnum FatUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum FatMonounsaturatedUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum FatPolyunsaturatedUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum FatSaturatedUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum FiberUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum FolateUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum IodineUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum IronUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum MagnesiumUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum NiacinUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum PantothenicAcidUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum PotassiumUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum ProteinUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum ProteinAnimalUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum ProteinPlantUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum RetinolUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum RiboflavinUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum SeleniumUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum SodiumUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum StarchUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum SugarUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum ThiaminUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum VitaminAUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum VitaminB2Unit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum VitaminB3Unit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum VitaminB5Unit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum VitaminB6Unit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum VitaminB12Unit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum VitaminCUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum VitaminDUnit = FoodComponentUnitEnum.ug;
		public const FoodComponentUnitEnum VitaminEUnit = FoodComponentUnitEnum.mg;
		public const FoodComponentUnitEnum WaterUnit = FoodComponentUnitEnum.g;
		public const FoodComponentUnitEnum ZincUnit = FoodComponentUnitEnum.mg;
		

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Alcohol { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double BetaCarotene { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double Biotin { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Calcium { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Carbs { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Chloride { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Cholesterol { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Copper { get; set; }

        /// <summary>
        /// Stores the amount in kcal.
        /// </summary>
        public double Energy { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Fat { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double FatMonounsaturated { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double FatPolyunsaturated { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double FatSaturated { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Fiber { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double Folate { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double Iodine { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Iron { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Magnesium { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Niacin { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double PantothenicAcid { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Potassium { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Protein { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double ProteinAnimal { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double ProteinPlant { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double Retinol { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double Selenium { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Sodium { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Starch { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Sugar { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Thiamin { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double VitaminA { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double VitaminB2 { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double VitaminB3 { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double VitaminB5 { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double VitaminB6 { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double VitaminB12 { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double VitaminC { get; set; }

        /// <summary>
        /// Stores the amount in mcg (this is the same as µg).
        /// </summary>
        public double VitaminD { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double VitaminE { get; set; }

        /// <summary>
        /// Stores the amount in percent (value between 0-100;10 is 10%).
        /// </summary>
        public double Water { get; set; }

        /// <summary>
        /// Stores the amount in mg.
        /// </summary>
        public double Zinc { get; set; }


        /// <summary>
        /// Converts the given value from one unit to another.
        /// </summary>
        public static double ConvertValue(double value, string sourceUnit, string targetUnit)
        {
            // A zero (or denormal-small) value returns at once, before the units are checked, so a
            // zero never throws even for null, empty or unknown units.
            if (Math.Abs(value) < double.Epsilon)
            {
                return value;
            }
            // A null unit with a nonzero value is rejected with ArgumentException, not
            // ArgumentNullException.
            if (sourceUnit == null)
            {
                throw new ArgumentException("Argument sourceUnit is null.");
            }
            if (targetUnit == null)
            {
                throw new ArgumentException("Argument targetUnit is null.");
            }
            // Surrounding whitespace is dropped first, so " g " matches "g". A unit that is only
            // whitespace is reported as empty.
            sourceUnit = sourceUnit.Trim();
            if (sourceUnit == "")
            {
                throw new ArgumentException("Argument sourceUnit is empty.");
            }
            targetUnit = targetUnit.Trim();
            if (targetUnit == "")
            {
                throw new ArgumentException("Argument targetUnit is empty.");
            }
            // Matching ignores case, so "KJ" and "kJ" both become "kj"; the kcal/kJ cases depend
            // on this lower-casing.
            sourceUnit = sourceUnit.ToLower();
            // "mcg" and "µg" are folded into "ug", the only micro-gram spelling the switch knows.
            if (sourceUnit == "mcg" || sourceUnit == "µg")
            {
                sourceUnit = "ug";
            }
            targetUnit = targetUnit.ToLower();
            if (targetUnit == "mcg" || targetUnit == "µg")
            {
                targetUnit = "ug";
            }

            // The loop exists only for the "ate", "re" and "mse" cases, which rewrite the source
            // unit and go round again so the mass branches can finish the conversion. Every other
            // path returns, or breaks out to the throw.
            while (true)
            {
                // Equal units return the value unchanged, including unit names the switch does not
                // know, such as two identical unknown strings.
                if (sourceUnit == targetUnit)
                {
                    return value;
                }

                switch (sourceUnit)
                {
                    case "kg":
                        switch (targetUnit)
                        {
                            case "g":
                                // Each step between neighbouring mass units is a factor of 1000.
                                // For example, 2 kg gives 2000 g, 2,000,000 mg or 2e9 ug.
                                return value * 1000.0;
                            case "mg":
                                return value * 1000.0 * 1000.0;
                            case "ug":
                                return value * 1000.0 * 1000.0 * 1000.0;
                        }
                        // An unmatched target falls to the outer break and then the throw. Mass
                        // and energy units never convert into each other.
                        break;
                    case "g":
                        switch (targetUnit)
                        {
                            case "kg":
                                // Going to a larger unit divides, so 250 g gives 0.25 kg.
                                return value / 1000.0;
                            case "mg":
                                return value * 1000.0;
                            case "ug":
                                return value * 1000.0 * 1000.0;
                        }
                        break;
                    case "mg":
                        switch (targetUnit)
                        {
                            case "kg":
                                return value / 1000.0 / 1000.0;
                            case "g":
                                return value / 1000.0;
                            case "ug":
                                return value * 1000.0;
                        }
                        break;
                    case "ug":
                        switch (targetUnit)
                        {
                            case "kg":
                                return value / 1000.0 / 1000.0 / 1000.0;
                            case "g":
                                return value / 1000.0 / 1000.0;
                            case "mg":
                                return value / 1000.0;
                        }
                        break;
                    case "kcal":
                        {
                            if (targetUnit == "kj")
                            {
                                // 1 kcal is 4.184 kJ, so 100 kcal gives 418.4 kJ.
                                return value * 4.184;
                            }
                            break;
                        }
                    case "kj":
                        {
                            if (targetUnit == "kcal")
                            {
                                // This is the inverse of the kcal factor, so 418.4 kJ gives 100
                                // kcal.
                                return value / 4.184;
                            }
                            break;
                        }
                    // The amount is scaled by 2/3 and then treated as mg. For example, 3 ate to mg
                    // gives 2, and 3 ate to g gives 0.002.
                    case "ate":
                        {
                            sourceUnit = "mg";
                            value *= 2.0 / 3.0;
                            continue;
                        }
                    // The amount is taken as mg unchanged, so 5 re to ug gives 5000.
                    case "re":
                        {
                            sourceUnit = "mg";
                            continue;
                        }
                    // The amount is taken as g unchanged.
                    case "mse":
                        {
                            sourceUnit = "g";
                            continue;
                        }
                }
                // Reached only when no case returned; it leaves the loop and throws.
                break;
            }
            // The message shows the value and units as they are at that point: already trimmed,
            // lower-cased, and for "ate", "re" or "mse" the rewritten unit and scaled value.
            throw new ArgumentException("The value " + value + " can not be converted from '" + sourceUnit + "' to '" + targetUnit + "'.");
        }

        /// <summary>
        /// Converts one of the properties of this object to the given unit.
        /// </summary>
        public double ConvertProperty(string propertyName, FoodComponentUnitEnum targetUnit = FoodComponentUnitEnum.g)
        {
            // Reflection finds only public instance properties by exact, case-sensitive name.
            var sourceValueProperty = this.GetType().GetProperty(propertyName);
            if (sourceValueProperty == null)
            {
                throw new ArgumentException($"Property '{propertyName}' does not exist.");
            }
            // The cast unboxes, so the property must be declared double; any other type throws
            // InvalidCastException.
            var sourceValue = (double)sourceValueProperty.GetValue(this);

            // The unit is read from the public constant named after the property plus "Unit"
            // (Calcium -> CalciumUnit), so renaming either side without the other breaks this
            // lookup at run time.
            var sourceUnitProperty = this.GetType().GetField($"{propertyName}Unit");
            if (sourceUnitProperty == null)
            {
                throw new ArgumentException($"Property '{propertyName}Unit' does not exist.");
            }

            // The enum member names are passed as text, so they must match the strings
            // ConvertValue switches on after lower-casing. For example, 500 in Calcium (mg) with
            // targetUnit g returns 0.5.
            return ConvertValue(sourceValue, ((FoodComponentUnitEnum)sourceUnitProperty.GetValue(this)).ToString(), targetUnit.ToString());
        }
    }
}
