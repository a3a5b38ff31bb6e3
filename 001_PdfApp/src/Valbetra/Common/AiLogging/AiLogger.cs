using log4net;

namespace Valbetra.Common.AiLogging
{
    /// <summary>
    /// The app's trace log, written through log4net (logger "AiLogger") with the tenant and
    /// correlation id of the trace. A null trace (no main window) logs without them.
    /// </summary>
    public static class AiLogger
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AiLogger));

        public static void LogInfo(LogTrace trace, string message)
        {
            _logger.Info(Format(trace, message));
        }

        public static void LogError(LogTrace trace, string message)
        {
            _logger.Error(Format(trace, message));
        }

        private static string Format(LogTrace trace, string message)
        {
            return trace == null ? message : $"tenant={trace.TenantId} correlation={trace.CorrelationId} {message}";
        }
    }
}
