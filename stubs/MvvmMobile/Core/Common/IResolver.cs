// Replacement for MvvmMobile.Core's resolver contract, written for this project.
namespace MvvmMobile.Core.Common
{
    public interface IResolver
    {
        bool IsRegistered<T>() where T : class;
        T Resolve<T>() where T : class;
    }
}
