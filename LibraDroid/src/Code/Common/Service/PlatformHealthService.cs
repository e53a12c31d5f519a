using System.Threading.Tasks;
using Libra.Core.Service;

namespace Libra.Droid.Code.Common.Service
{
    /// <summary>
    /// This platform has no health store, so the profile keeps the values the user entered.
    /// </summary>
    public class PlatformHealthService : IPlatformHealthService
    {
        public Task<PlatformHealthResponse<T>> GetValue<T>(PlatformHealthValueTypes healthValueType)
        {
            return Task.FromResult(new PlatformHealthResponse<T> { Success = false });
        }

        public void SetValue<T>(PlatformHealthValueTypes healthValueType, T value)
        {
        }
    }
}
