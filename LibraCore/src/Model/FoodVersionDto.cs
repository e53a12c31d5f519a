/*
 * Persists one version string as a Realm object.
 */
#region
using Realms;

#endregion

namespace Libra.Core.Model
{
    public class FoodVersionDto : RealmObject
    {
        #region

        [Preserve]
        public string CurrentVersion { get; set; }

        #endregion
    }
}
