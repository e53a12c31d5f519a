// Replacement for MvvmMobile.Core's static resolver, written for this project.
using MvvmMobile.Core.Common;

namespace MvvmMobile.Core.Mvvm.Api
{
    /// <summary>
    /// Global entry to the container; empty (every Resolve returns null) until a built
    /// container's resolver is handed in.
    /// </summary>
    public static class Resolver
    {
        private static IResolver _resolver;

        public static void SetResolver(IResolver resolver) => _resolver = resolver;

        public static T Resolve<T>() where T : class => _resolver?.Resolve<T>();
    }
}
