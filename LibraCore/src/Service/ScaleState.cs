/*
 * Scale connection states; Connecting is the default value 0.
 */
namespace Libra.Core.Service
{
    public enum ScaleState
    {
        Connecting,
        Connected,
        Disconnected,
        Disabled
    }
}
