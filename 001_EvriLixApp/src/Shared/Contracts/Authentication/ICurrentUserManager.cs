/*
 * Declares a cancellable refresh of the user's subscription, optionally forced.
 */
namespace EvriLix.Shared.Contracts.Authentication;

public interface ICurrentUserManager
{
    Task RefreshUserSubscription(bool forceRefresh, CancellationToken cancellationToken);
}
