using EvriLix.Shared.Contracts.Exceptions;
using Microsoft.Extensions.Logging;

namespace EvriLix.App.Services;

/// <summary>
/// Logs handled exceptions under the category of the class that handed them over.
/// </summary>
internal class ExceptionHandler<T> : IExceptionHandler<T>
{
    private readonly ILogger<T> _logger;

    public ExceptionHandler(ILogger<T> logger)
    {
        _logger = logger;
    }

    public void HandleAsError(Exception exception)
    {
        _logger.LogError(exception, "Unhandled error: {Message}", exception.Message);
    }

    public void HandleAsWarning(Exception exception, string message)
    {
        _logger.LogWarning(exception, "{Message}", message);
    }
}
