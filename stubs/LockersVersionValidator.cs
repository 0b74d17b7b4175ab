// Stand-in for the native core's check of the lockers' versions: it logs what it was asked, and every version is valid.
using EvriLix.Shared.Contracts.VaultManager;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class LockersVersionValidator : ILockersVersionValidator
{
    private readonly ILogger<LockersVersionValidator> _logger;

    public LockersVersionValidator(ILogger<LockersVersionValidator> logger)
    {
        _logger = logger;
    }

    public Task<bool> AreLockerVersionsValid()
    {
        _logger.LogInformation("Locker versions checked: valid");
        return Task.FromResult(true);
    }
}
