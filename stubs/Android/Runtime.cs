// Stand-in for Xamarin.Android's Android.Runtime namespace, written for this project.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0
    }

    /// <summary>
    /// Marks parameters bound from Java int constants; it changes nothing here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Runtime
{
    /// <summary>The Resource designer calls it to renumber ids at start; the app's values stay as they are.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
