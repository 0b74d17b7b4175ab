namespace EvriLix.Shared.Contracts.Migration;

public interface IMigrationModeResolver
{
    /// <summary>
    /// True when the program was started anew for another mode, so the calling chain must stop.
    /// </summary>
    Task<bool> ResolveModeAndRestartIfNeeded(CancellationToken cancellationToken);
}
