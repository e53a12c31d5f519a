/*
 * Font family names kept as constants for the regular and semibold weights.
 */
namespace Libra.Core.Common
{
    public static class Font
    {
        public const string Regular = "SytavioSans-Regular";
        public const string SemiBold = "SytavioSans-SemiBold";
    }
}
