/*
 * Five activity levels, from least to most active, numbered 0 to 4.
 */
namespace Libra.Core.Model
{
    public enum PhysicalActivityTypes
    {
        NotActiveAtAll,
        SlightlyActive,
        Moderate,
        Active,
        VeryActive
    }
}
