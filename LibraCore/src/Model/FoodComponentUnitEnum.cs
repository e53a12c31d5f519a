/*
 * Units for food component amounts, covering both mass and energy.
 */
namespace Libra.Core.Model
{
    public enum FoodComponentUnitEnum
    {
        kg,
        g,
        mg,
        ug,
        kJ,
        kcal
    }
}
