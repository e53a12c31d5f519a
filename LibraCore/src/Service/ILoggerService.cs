/*
 * Logging contract for exceptions or messages; when sender is omitted, CallerMemberName fills it
 * with the calling member's name.
 */
using System;
using System.Runtime.CompilerServices;

namespace Libra.Core.Service
{
    public interface ILoggerService
    {
        void Log(Exception ex, [CallerMemberName] string sender = null);
        void Log(string message, [CallerMemberName] string sender = null);
    }
}
