/*
 * A weight reading tagged with its unit, which can be read as whole grams or fractional ounces.
 */
namespace Libra.Core.Model
{
    public class ScaleMeasurement
    {
        /// <summary>
        /// Number of grams in one ounce.
        /// </summary>
        private const double ConversionFactor = 28.3495231;

        public ScaleUnits Unit { get; set; }
        public double Value { get; set; }

        /// <summary>
        /// Rounds after converting, so a reading of 2 ounces becomes 56.699 grams and returns 57.
        /// </summary>
        public int AsGrams()
        {
            return Unit == ScaleUnits.Grams ? (int) System.Math.Round(Value) : (int) System.Math.Round(Value * ConversionFactor);
        }

        public double AsOunces()
        {
            return Unit == ScaleUnits.Grams ? (Value / ConversionFactor) : Value;
        }

    }
}
