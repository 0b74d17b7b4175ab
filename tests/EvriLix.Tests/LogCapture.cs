/*
 * Acts as a logger provider that records every entry's level, category and formatted message in a
 * concurrent queue, so loggers on any thread can add entries. MessagesOf filters these entries by
 * category prefix and keeps their arrival order.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace EvriLix.Tests;

/// <summary>
/// Keeps what was logged, to show which steps ran.
/// </summary>
internal sealed class LogCapture : ILoggerProvider
{
    private readonly ConcurrentQueue<(LogLevel Level, string Category, string Message)> _entries = new();

    public (LogLevel Level, string Category, string Message)[] Entries => _entries.ToArray();

    public string[] MessagesOf(string categoryPrefix) =>
        Entries.Where(e => e.Category.StartsWith(categoryPrefix)).Select(e => e.Message).ToArray();

    /// <summary>
    /// A new LoggerFactory over this provider gives the logger the full name of T as its category.
    /// </summary>
    public ILogger<T> For<T>() => new Logger<T>(new LoggerFactory([this]));

    public ILogger CreateLogger(string categoryName) => new CapturingLogger(this, categoryName);

    /// <summary>
    /// Disposing does nothing, so the entries stay readable afterwards.
    /// </summary>
    public void Dispose()
    {
    }

    private sealed class CapturingLogger(LogCapture capture, string category) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        /// <summary>
        /// Every level is enabled, so no entry is dropped.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception,
            Func<TState, Exception?, string> formatter) =>
            capture._entries.Enqueue((logLevel, category, formatter(state, exception)));
    }
}
