/*
 * Analytics contract: initialise the service, then record events by name.
 */
namespace Libra.Core.Service
{
    public interface IAnalyticsService
    {
        void Init();
        void TrackEvent(string name);
    }
}
