// Replacement for the Realm .NET database's string query helper, written for this project: the
// food service imports it (using static), and string.Contains(string, StringComparison) of .NET
// serves its call, so it holds nothing.
namespace Realms
{
    public static class StringExtensions
    {
    }
}
