/*
 * Contract for reading and writing health values through the platform, selected by value kind.
 * Reads are asynchronous and wrap the result in PlatformHealthResponse<T>, while writes return
 * nothing.
 */
using System.Threading.Tasks;

namespace Libra.Core.Service
{
    public interface IPlatformHealthService
    {
        Task<PlatformHealthResponse<T>> GetValue<T>(PlatformHealthValueTypes healthValueType);

        void SetValue<T>(PlatformHealthValueTypes healthValueType, T value);
    }

    /// <summary>
    /// The kinds of health value a caller can read or set.
    /// </summary>
    public enum PlatformHealthValueTypes
    {
        Weight,
        Height,
        DateOfBirth,
        Gender
    }
}
