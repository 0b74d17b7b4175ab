/*
 * Reports exceptions as errors or warnings; in ExceptionHandler, T picks the log category.
 */
namespace EvriLix.Shared.Contracts.Exceptions;

public interface IExceptionHandler<T>
{
    void HandleAsError(Exception exception);
    void HandleAsWarning(Exception exception, string message);
}
