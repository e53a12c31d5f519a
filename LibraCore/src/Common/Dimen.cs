/*
 * Numeric size constants held as an unsigned enum; the button corner radius is 20.
 */
namespace Libra.Core.Common
{
    public enum Dimen : uint
    {
        buttonBorderRadius = 20
    }
}
