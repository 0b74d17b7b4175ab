// Stand-in for the jobs pipeline of the native core: it logs what it was asked.
using EvriLix.Shared.Contracts.JobsModule;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class JobManager : IJobManager
{
    private readonly ILogger<JobManager> _logger;

    public JobManager(ILogger<JobManager> logger)
    {
        _logger = logger;
    }

    public Task Start()
    {
        _logger.LogInformation("Jobs pipeline started");
        return Task.CompletedTask;
    }
}
