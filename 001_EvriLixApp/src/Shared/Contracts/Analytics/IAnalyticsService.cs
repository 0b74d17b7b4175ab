/*
 * Declares sending one analytics event; the void call returns nothing.
 */
using EvriLix.Shared.Data.Analytics;

namespace EvriLix.Shared.Contracts.Analytics;

public interface IAnalyticsService
{
    void SendEvent(AnalyticsEvent analyticsEvent);
}
