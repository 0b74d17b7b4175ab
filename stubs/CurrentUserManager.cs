// Stand-in for the account service: it logs what it was asked, and the subscription answers unpaid.
using EvriLix.Shared.Contracts.Authentication;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class CurrentUserManager : ICurrentUserManager
{
    private readonly ILogger<CurrentUserManager> _logger;

    public CurrentUserManager(ILogger<CurrentUserManager> logger)
    {
        _logger = logger;
    }

    public Task RefreshUserSubscription(bool forceRefresh, CancellationToken cancellationToken)
    {
        _logger.LogInformation("User subscription refreshed: unpaid");
        return Task.CompletedTask;
    }
}
