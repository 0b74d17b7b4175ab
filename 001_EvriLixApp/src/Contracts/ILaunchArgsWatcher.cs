/*
 * Starts handling forwarded launch arguments; Program calls it once at start.
 */
namespace EvriLix.App.Contracts;

public interface ILaunchArgsWatcher
{
    void StartWatching();
}
