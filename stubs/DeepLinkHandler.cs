// Stand-in for the deep-link handler: it logs the link it was asked to process.
using EvriLix.Shared.Contracts.UI;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class DeepLinkHandler : IDeepLinkHandler
{
    private readonly ILogger<DeepLinkHandler> _logger;

    public DeepLinkHandler(ILogger<DeepLinkHandler> logger)
    {
        _logger = logger;
    }

    public Task ProcessDeepLink(string deepLink)
    {
        _logger.LogInformation("Deep link processed: {DeepLink}", deepLink);
        return Task.CompletedTask;
    }
}
