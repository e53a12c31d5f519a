// Replacement for the Realm .NET database's object base, written for this project.
namespace Realms
{
    /// <summary>Base of every stored type; each public read/write property is one stored value.</summary>
    public abstract class RealmObject
    {
    }
}
