// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (LogEntry, Logger, LogWriter,
// Filters.ILogFilter, Common.Configuration.IConfigurationSource): only the members that the program
// calls. Entries are really written, to the System.Diagnostics trace listeners that the
// application's configuration names.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            Categories = new List<string>();
            Severity = TraceEventType.Information;
            TimeStamp = DateTime.UtcNow;
        }

        public LogEntry(object message, ICollection<string> categories, int priority, int eventId,
            TraceEventType severity, string title, IDictionary<string, object> properties)
        {
            Message = message == null ? null : message.ToString();
            Categories = categories ?? new List<string>();
            Priority = priority;
            EventId = eventId;
            Severity = severity;
            Title = title;
            ExtendedProperties = properties;
            TimeStamp = DateTime.UtcNow;
        }

        public string Message { get; set; }
        public ICollection<string> Categories { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public string Title { get; set; }
        public DateTime TimeStamp { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0:o} [{1}] {2} ({3}): {4}", TimeStamp, Severity,
                string.Join(",", Categories ?? new string[0]), Title, Message);
            if (ExtendedProperties != null)
                foreach (KeyValuePair<string, object> p in ExtendedProperties)
                    sb.AppendFormat(" {0}={1}", p.Key, p.Value);
            return sb.ToString();
        }
    }

    /// <summary>Writes every entry to the trace listeners; it has no filters.</summary>
    public class LogWriter
    {
        /// <summary>
        /// All three GetFilter overloads give null in this stub, whatever the configuration holds,
        /// where the Enterprise Library LogWriter returns the configured filter.
        /// </summary>
        public T GetFilter<T>() where T : class, ILogFilter
        {
            return null;
        }

        public T GetFilter<T>(string name) where T : class, ILogFilter
        {
            return null;
        }

        public ILogFilter GetFilter(string name)
        {
            return null;
        }

        public bool IsLoggingEnabled()
        {
            return true;
        }

        /// <summary>
        /// Always true here: priority, category and other filters are not applied as the Enterprise
        /// Library applies them.
        /// </summary>
        public bool ShouldLog(LogEntry log)
        {
            return true;
        }

        public void Write(LogEntry log)
        {
            if (log == null) return;
            Dictionary<string, object> context = Logger.ContextItems;
            if (context.Count > 0)
            {
                if (log.ExtendedProperties == null)
                    log.ExtendedProperties = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> item in context)
                    log.ExtendedProperties[item.Key] = item.Value;
            }
            // Every entry goes to all Trace.Listeners whatever its categories, instead of only to
            // the listeners of the category sources that the Enterprise Library configuration maps
            // them to.
            foreach (TraceListener listener in Trace.Listeners)
            {
                listener.TraceEvent(new TraceEventCache(), "SRM3006", log.Severity, log.EventId, log.ToString());
                listener.Flush();
            }
        }
    }

    public static class Logger
    {
        private static readonly LogWriter _writer = new LogWriter();

        [ThreadStatic]
        private static Dictionary<string, object> _contextItems;

        internal static Dictionary<string, object> ContextItems
        {
            get { return _contextItems ?? (_contextItems = new Dictionary<string, object>()); }
        }

        public static LogWriter Writer
        {
            get { return _writer; }
        }

        public static void SetContextItem(object key, object value)
        {
            ContextItems[key.ToString()] = value;
        }

        public static void FlushContextItems()
        {
            ContextItems.Clear();
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    public interface ILogFilter
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public interface IConfigurationSource
    {
    }
}
