/*
 * A Food becomes a dated journal entry tied to a meal and a scale measurement, with per-100-gram
 * values scaled to the measured weight.
 */
#region
using System;
using System.Linq;

#endregion

namespace Libra.Core.Model
{
    public class JournalItem : Food
    {
        public JournalItem()
        {
        }

        public JournalItem(Food food)
        {
            // Copies each read-write property of the source's runtime type onto this entry.
            foreach (var sourceProperty in
                food.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite))
            {
                sourceProperty.SetValue(this,
                    sourceProperty.GetValue(food));
            }
        }

        #region

        public string Id { get; set; }

        public string MealId { get; set; }

        public DateTime Date { get; set; }

        public ScaleMeasurement Measurement { get; set; }

        #endregion

        #region

        public double GetValueForMeasurement(double value)
        {
            // Value is per 100 grams, so 50 at 200 grams gives 100; without a measurement the
            // result is 0.
            if (this.Measurement != null)
                return (value / 100) * this.Measurement.AsGrams();
            return 0.0;
        }

        #endregion

    }
}
