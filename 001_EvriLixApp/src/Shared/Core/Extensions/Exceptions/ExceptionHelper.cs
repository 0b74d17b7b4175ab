namespace EvriLix.Shared.Core.Extensions.Exceptions;

public static class ExceptionHelper
{
    /// <summary>
    /// Creates, without throwing it, an exception of type T that wraps the inner one; so it has no
    /// stack trace of its own and the inner one's tells where the fault was.
    /// </summary>
    public static T CreateWithEmptyStackTrace<T>(string message, Exception innerException) where T : Exception
    {
        return (T)Activator.CreateInstance(typeof(T), message, innerException);
    }
}
