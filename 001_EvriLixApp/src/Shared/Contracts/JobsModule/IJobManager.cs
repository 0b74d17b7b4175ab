/*
 * Declares starting the job manager as an awaitable operation.
 */
namespace EvriLix.Shared.Contracts.JobsModule;

public interface IJobManager
{
    Task Start();
}
