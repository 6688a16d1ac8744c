/*
 * Reports Serilog's own failures on standard error: a line with local ISO 8601 time, failure kind
 * and message, then the failure's exception and each event exception that is a different object.
 */
using Serilog.Core;
using Serilog.Events;
using System;
using System.Collections.Generic;

namespace Ixvidor.Logging.Internal;

/// <summary>
/// Serilog failure handler that routes diagnostic output to STDERR while preserving STDOUT for protocol framing.
/// </summary>
internal sealed class StandardErrorLoggingFailureListener : ILoggingFailureListener
{
    public void OnLoggingFailed(object sender, LoggingFailureKind kind, string message, IReadOnlyCollection<LogEvent> events, Exception exception)
    {
        // Keeps any error from writing to standard error from escaping this method.
        try
        {
            // Write directly to STDERR with ISO timestamp and concise details.
            Console.Error.WriteLine($"{DateTimeOffset.Now:O} Logging failure ({kind}): {message}");
            if (exception != null)
            {
                Console.Error.WriteLine(exception);
            }
            if (events != null)
            {
                foreach (var e in events)
                {
                    // Reference check only, so an event exception printed just above is not
                    // repeated.
                    if (e.Exception != null && !ReferenceEquals(e.Exception, exception))
                        Console.Error.WriteLine(e.Exception);
                }
            }
        }
        catch (Exception)
        {
            // Swallow any secondary errors; nothing more we can safely do here.
        }
    }
}
