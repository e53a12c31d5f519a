using Autofac;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.Mvvm.Api;

namespace Libra.Core.IoC
{
    /// <summary>
    /// Collects registrations for Autofac; Build makes the container the one that
    /// Resolver.Resolve uses everywhere.
    /// </summary>
    public class AutofacContainerBuilder : IContainerBuilder
    {
        private readonly ContainerBuilder _builder = new ContainerBuilder();

        public void Register<TInterface, TImplementation>() where TInterface : class where TImplementation : class, TInterface
        {
            // A new instance is created on every resolve.
            _builder.RegisterType<TImplementation>().As<TInterface>().InstancePerDependency();
        }

        public void RegisterSingleton<TInterface, TImplementation>() where TInterface : class where TImplementation : class, TInterface
        {
            // One instance is shared for the life of the built container.
            _builder.RegisterType<TImplementation>().As<TInterface>().SingleInstance();
        }

        public void Build()
        {
            // Registrations added after this call are not in the container handed to Resolver.
            Resolver.SetResolver(new AutofacResolver(_builder.Build()));
        }
    }
}
