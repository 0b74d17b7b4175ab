/*
 * Names the analytics events; ApplicationStarted is the only one.
 */
namespace EvriLix.Shared.Data.Analytics;

public enum AnalyticsEvent
{
    ApplicationStarted,
}
