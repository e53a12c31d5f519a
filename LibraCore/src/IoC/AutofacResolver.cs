/*
 * Adapts an Autofac container to MvvmMobile's IResolver, returning null rather than throwing when
 * a type is not registered.
 */
using Autofac;
using MvvmMobile.Core.Common;

namespace Libra.Core.IoC
{
    public class AutofacResolver : IResolver
    {
        private readonly IContainer _container;

        public AutofacResolver(IContainer container)
        {
            this._container = container;
        }
        public bool IsRegistered<T>() where T : class
        {
            // A null container counts as having nothing registered, so this returns false.
            return _container?.IsRegistered<T>() == true;
        }

        public T Resolve<T>() where T : class
        {
            if (!IsRegistered<T>()) return null;
            return _container?.Resolve<T>();
        }
    }
}
