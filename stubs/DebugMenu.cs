// Stand-in for the debug menu window: it logs what it was asked.
using EvriLix.Shared.Contracts.UI;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class DebugMenu : IDebugMenu
{
    private readonly ILogger<DebugMenu> _logger;

    public DebugMenu(ILogger<DebugMenu> logger)
    {
        _logger = logger;
    }

    public void Show()
    {
        _logger.LogInformation("Debug menu shown");
    }
}
