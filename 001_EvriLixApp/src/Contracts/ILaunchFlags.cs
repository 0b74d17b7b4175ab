/*
 * Reports whether this launch follows an update or a crash.
 */
namespace EvriLix.App.Contracts;

public interface ILaunchFlags
{
    bool IsPostUpdate { get; }
    bool IsPostCrash { get; }
}
