/*
 * Profile persistence contract: create an empty profile, save one, check whether one exists, and
 * load one asynchronously.
 */
using System.Threading.Tasks;
using Libra.Core.Model;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.Service
{
    public interface IProfileService
    {
        void CreateEmpyProfile();

        void SaveProfile(Profile profile);

        Task<Profile> GetProfile();

        bool HasProfile();
    }
}
