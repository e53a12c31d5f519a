/*
 * Gender choices as an enum, with Male = 0 and Female = 1.
 */
namespace Libra.Core.Model
{
    public enum GenderTypes
    {
        Male,
        Female
    }
}
