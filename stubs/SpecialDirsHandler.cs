// Stand-in for the Windows special folders' set-up: it logs what it was asked.
using EvriLix.Shared.Contracts.Core;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class SpecialDirsHandler : ISpecialDirsHandler
{
    private readonly ILogger<SpecialDirsHandler> _logger;

    public SpecialDirsHandler(ILogger<SpecialDirsHandler> logger)
    {
        _logger = logger;
    }

    public Task Initialize()
    {
        _logger.LogInformation("Special directories set up");
        return Task.CompletedTask;
    }
}
