/*
 * Holds the analytics event names as shared static strings, each a readable label for one app
 * event.
 */
namespace Libra.Core.Service.Analytics
{
    public static class Abstractions
    {
        public static class Event
        {
            public static string AppStarted = "App Started";
            public static string OnboardingStarted = "Onboarding Started";
            public static string OnboardingEnded = "Onboarding Ended";
        }
    }
}
