using System;

namespace Valbetra.Common.AiLogging
{
    /// <summary>
    /// The tenant and correlation id that every trace line carries.
    /// </summary>
    public class LogTrace
    {
        public LogTrace(Guid tenantId, Guid correlationId)
        {
            TenantId = tenantId;
            CorrelationId = correlationId;
        }

        public Guid TenantId { get; }
        public Guid CorrelationId { get; }
    }
}
