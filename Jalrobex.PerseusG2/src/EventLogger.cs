using System;
using System.Diagnostics;

namespace Jalrobex
{
    /// <summary>
    /// Writes the programs' messages to the system event log, under the source "Jalrobex" in the
    /// Application log. Messages less severe than LoggingLevel are dropped.
    /// </summary>
    public static class EventLogger
    {
        private const string Source = "Jalrobex";

        public static TraceLevel LoggingLevel { get; set; } = TraceLevel.Info;

        public static void LogMessage(string message)
        {
            LogMessage(message, TraceLevel.Info);
        }

        public static void LogMessage(Exception exception)
        {
            LogMessage(exception.ToString(), TraceLevel.Error);
        }

        public static void LogError(string message)
        {
            LogMessage(message, TraceLevel.Error);
        }

        public static void LogWarning(string message)
        {
            LogMessage(message, TraceLevel.Warning);
        }

        public static void LogInfo(string message)
        {
            LogMessage(message, TraceLevel.Info);
        }

        public static void LogMessage(string message, TraceLevel level)
        {
            if (level == TraceLevel.Off || level > LoggingLevel)
            {
                return;
            }

            // Logging is called from error handlers, so a log that cannot be written never
            // throws into the caller.
            try
            {
                if (!EventLog.SourceExists(Source))
                {
                    EventLog.CreateEventSource(Source, "Application");
                }

                EventLogEntryType type = level == TraceLevel.Error ? EventLogEntryType.Error
                    : level == TraceLevel.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
                EventLog.WriteEntry(Source, message, type);
            }
            catch { }
        }
    }
}
