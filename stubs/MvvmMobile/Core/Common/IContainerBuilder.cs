// Replacement for MvvmMobile.Core's container builder contract, written for this project.
namespace MvvmMobile.Core.Common
{
    public interface IContainerBuilder
    {
        /// <summary>A new instance per resolve.</summary>
        void Register<TInterface, TImplementation>() where TInterface : class where TImplementation : class, TInterface;

        /// <summary>One instance for the life of the container.</summary>
        void RegisterSingleton<TInterface, TImplementation>() where TInterface : class where TImplementation : class, TInterface;

        /// <summary>Builds the container and hands its resolver to <see cref="Mvvm.Api.Resolver"/>.</summary>
        void Build();
    }
}
