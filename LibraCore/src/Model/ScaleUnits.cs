/*
 * The two units a scale reading can carry; Grams is the default value 0.
 */
namespace Libra.Core.Model
{
    public enum ScaleUnits
    {
        Grams,
        Ounces
    }
}
