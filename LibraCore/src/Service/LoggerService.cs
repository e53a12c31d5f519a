/*
 * Formats log lines with the calling member's name, which CallerMemberName supplies at the call
 * site, and passes them to the platform's local log. Nothing is written when no platform service
 * was given.
 */
using System;
using System.Runtime.CompilerServices;

namespace Libra.Core.Service
{
    public class LoggerService : ILoggerService
    {
        private readonly IPlatformService _platformService;

        public LoggerService(IPlatformService platformService)
        {
            _platformService = platformService;
        }

        public void Log(Exception ex, [CallerMemberName] string sender = null)
        {
            // Only the exception message is logged, not the stack trace.
            _platformService?.AddToLocalLog($"{sender} FAILED with message '{ex.Message}'");
        }

        public void Log(string message, [CallerMemberName] string sender = null)
        {
            _platformService?.AddToLocalLog($"{sender}: '{message}'");
        }
    }
}
