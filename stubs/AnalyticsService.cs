// Stand-in for the analytics service: it logs what it was asked.
using EvriLix.Shared.Contracts.Analytics;
using EvriLix.Shared.Data.Analytics;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class AnalyticsService : IAnalyticsService
{
    private readonly ILogger<AnalyticsService> _logger;

    public AnalyticsService(ILogger<AnalyticsService> logger)
    {
        _logger = logger;
    }

    public void SendEvent(AnalyticsEvent analyticsEvent)
    {
        _logger.LogInformation("Analytics event {Event}", analyticsEvent);
    }
}
