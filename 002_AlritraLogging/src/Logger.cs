#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

#endregion

namespace Alritra.Logging
{
    public static class Logger
    {
        #region Constants

        /// <summary>
        /// One empty collection is shared by every call that has no category. It is read only when
        /// copied into a new entry.
        /// </summary>
        private static readonly CategoriesCollection emptyCategoriesList = new CategoriesCollection();

        /// <summary>
        /// None is -1, the lowest value in Priority, so uncategorised default writes rank below
        /// Debug in any priority filter.
        /// </summary>
        private const Priority DefaultPriority = Priority.None;
        private const TraceEventType DefaultSeverity = TraceEventType.Information;
        /// <summary>
        /// Event id used by every overload that does not take one.
        /// </summary>
        private const int DefaultEventId = 1;
        /// <summary>
        /// An empty title is used when none is given; the Information, Warning and Error shortcuts
        /// set their own.
        /// </summary>
        private const string DefaultTitle = "";

        #endregion

        #region Public

        //
        // Summary:
        //     Enables either an object or a transaction id to be assigned to a slot in the
        //     LogicalOperationStack class for the current thread so that it travels with
        //     the logical thread of execution.
        //
        // Parameters:
        //   key:
        //     The unique name for the context item KeyValuePair.Key.
        //
        //   value:
        //     The value of the data to store in the log context.
        public static void SetContextItem(object key, object value)
        {
            // The value is stored in the library's context for the current thread and is added to
            // entries written later on that thread until FlushContextItems is called.
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.SetContextItem(key, value);
        }

        //
        // Summary:
        //     Enables either a transaction id or some other object to be cleared from the
        //     LogicalOperationStack for the current thread
        public static void FlushContextItems()
        {
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.FlushContextItems();
        }

        //
        // Summary:
        //     Performs log with the default settings.
        //
        // Parameters:
        //   message:
        //     Log message entity.
        public static void Write(object message)
        {
            Write(message, emptyCategoriesList, DefaultPriority, DefaultEventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message and the associated category.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        public static void Write(object message, Category category)
        {
            Write(message, category, DefaultPriority, DefaultEventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message, the message category, and a priority.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        //
        //   priority:
        //     The priority for the log message. The priority designates the importance for
        //     this log message.
        public static void Write(object message, Category category, Priority priority)
        {
            Write(message, category, priority, DefaultEventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message with a specified category, priority and eventId.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        //
        //   priority:
        //     The priority for the log message. The priority designates the importance for
        //     this log message.
        //
        //   eventId:
        //     The eventId for the log message.
        public static void Write(object message, Category category, Priority priority, int eventId)
        {
            Write(message, category, priority, eventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message with a specified category, priority, eventId and a
        //     specific severity.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        //
        //   priority:
        //     The priority for the log message.
        //
        //   eventId:
        //     The eventId for the log message.
        //
        //   severity:
        //     The severity of this message.
        public static void Write(object message, Category category, Priority priority, int eventId, TraceEventType severity)
        {
            Write(message, category, priority, eventId, severity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message with a specified category, priority, eventId, severity
        //     and Title.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category.
        //
        //   title:
        //     The Message's title.
        public static void Write(object message, Category category, Priority priority, int eventId, TraceEventType severity, string title)
        {
            Write(message, category, priority, eventId, severity, title, null);
        }

        //
        // Summary:
        //     Records a log message and additional information in the dictionary.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, IDictionary<string, object> properties)
        {
            Write(message, emptyCategoriesList, DefaultPriority, DefaultEventId, DefaultSeverity, DefaultTitle, properties);
        }

        //
        // Summary:
        //     Records a log message with a category and additional properties.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, Category category, IDictionary<string, object> properties)
        {
            Write(message, category, DefaultPriority, DefaultEventId, DefaultSeverity, DefaultTitle, properties);
        }

        //
        // Summary:
        //     Records a log message with a priority and with additional operation logical
        //     information in the dictionary.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        //
        //   priority:
        //     The priority for the log message.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, Category category, Priority priority, IDictionary<string, object> properties)
        {
            Write(message, category, priority, DefaultEventId, DefaultSeverity, DefaultTitle, properties);
        }

        //
        // Summary:
        //     Records a log message with a priority and with additional operation logical
        //     information in the dictionary.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   category:
        //     The category for the log message.
        //
        //   priority:
        //     The priority for the log message.
        //
        //   eventId:
        //     The eventId for the log message.
        //
        //   severity:
        //     The severity of this message.
        //
        //   title:
        //     Log entry title.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, Category category, Priority priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
        {
            // A single category is wrapped in a fresh collection so that every overload ends in
            // the collection-based Write.
            CategoriesCollection categories = new CategoriesCollection();
            categories.Add(category);
            Write(message, categories, priority, eventId, severity, title, properties);
        }

        //
        // Summary:
        //     Records a log message and the associated categories.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories for the log message.
        public static void Write(object message, CategoriesCollection categories)
        {
            Write(message, categories, DefaultPriority, DefaultEventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message, the message categories, and a priority.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories for the log message.
        //
        //   priority:
        //     The priority for the log message. The priority designates the importance for
        //     this log message.
        public static void Write(object message, CategoriesCollection categories, Priority priority)
        {
            Write(message, categories, priority, DefaultEventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message with a specified categories, priority and eventId.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories for the log message.
        //
        //   priority:
        //     The priority for the log message. The priority designates the importance for
        //     this log message.
        //
        //   eventId:
        //     The eventId for the log message.
        public static void Write(object message, CategoriesCollection categories, Priority priority, int eventId)
        {
            Write(message, categories, priority, eventId, DefaultSeverity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message with a specified categories, priority, eventId and a
        //     specific severity.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The category for the log message.
        //
        //   priority:
        //     The priority for the log message.
        //
        //   eventId:
        //     The eventId for the log message.
        //
        //   severity:
        //     The severity of this message.
        public static void Write(object message, CategoriesCollection categories, Priority priority, int eventId, TraceEventType severity)
        {
            Write(message, categories, priority, eventId, severity, DefaultTitle, null);
        }

        //
        // Summary:
        //     Records a log message with a specified categories, priority, eventId, severity
        //     and Title.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories.
        //
        //   title:
        //     The Message's title.
        public static void Write(object message, CategoriesCollection categories, Priority priority, int eventId, TraceEventType severity, string title)
        {
            Write(message, categories, priority, eventId, severity, title, null);
        }

        //
        // Summary:
        //     Records a log message with categories and additional properties.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories for the log message.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, CategoriesCollection categories, IDictionary<string, object> properties)
        {
            Write(message, categories, DefaultPriority, DefaultEventId, DefaultSeverity, DefaultTitle, properties);
        }

        //
        // Summary:
        //     Records a log message with a priority and with additional operation logical
        //     information in the dictionary.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories for the log message.
        //
        //   priority:
        //     The priority for the log message.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, CategoriesCollection categories, Priority priority, IDictionary<string, object> properties)
        {
            Write(message, categories, priority, DefaultEventId, DefaultSeverity, DefaultTitle, properties);
        }

        //
        // Summary:
        //     Records a log message with a priority and with additional operation logical
        //     information in the dictionary.
        //
        // Parameters:
        //   message:
        //     The log message.
        //
        //   categories:
        //     The categories for the log message.
        //
        //   priority:
        //     The priority for the log message.
        //
        //   eventId:
        //     The eventId for the log message.
        //
        //   severity:
        //     The severity of this message.
        //
        //   title:
        //     Log entry title.
        //
        //   properties:
        //     Additional properties.
        public static void Write(object message, CategoriesCollection categories, Priority priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
        {
            LogEntry log = new LogEntry();
            // A null message throws here, since ToString is called directly. Callers must pass a
            // non-null message.
            log.Message = message.ToString();
            // The entry's setter copies the given categories into its own collection. The caller's
            // collection, including the shared empty one, is never stored by reference in the
            // entry.
            log.Categories = categories;
            log.Priority = priority;
            log.EventId = eventId;
            log.Severity = severity;
            log.Title = title;
            // A null properties argument is passed through unchanged. Most overloads pass null
            // when no properties are given.
            log.ExtendedProperties = properties;

            Write(log);
        }

        //
        // Summary:
        //     Records a log entry.
        //
        // Parameters:
        //   log:
        //     The Log Entry to Write.
        public static void Write(LogEntry log)
        {
            // Every write goes through the library's shared writer, so filtering and routing
            // follow its configuration.
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.Write(log);
        }

        //
        // Summary:
        //     Gets a Log Filter.
        //
        // Type parameters:
        //   T:
        //     The type of Log Filter to be retrieved.
        //
        // Returns:
        //     The configured log filter.
        //
        // Exceptions:
        //   Microsoft.Practices.EnterpriseLibrary.Logging.Configuration.ConfigurationException:
        //     No object could be constructed based on the current configuration.
        public static T GetFilter<T>() where T : class, ILogFilter
        {
            return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.GetFilter<T>();
        }

        //
        // Summary:
        //     Gets a named Log Filter.
        //
        // Parameters:
        //   name:
        //     The name of of the Log Filter instance to be retrieved.
        //
        // Type parameters:
        //   T:
        //     The type of Log Filter to be retrieved.
        //
        // Returns:
        //     The configured log filter.
        //
        // Exceptions:
        //   Microsoft.Practices.EnterpriseLibrary.Logging.Configuration.ConfigurationException:
        //     No object could be constructed with the passed name based on the current configuration.
        public static T GetFilter<T>(string name) where T : class, ILogFilter
        {
            return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.GetFilter<T>(name);
        }

        //
        // Summary:
        //     Gets a named Log Filter.
        //
        // Parameters:
        //   name:
        //     The name of of the Log Filter instance to be retrieved.
        //
        // Returns:
        //     The configured log filter.
        //
        // Exceptions:
        //   Microsoft.Practices.EnterpriseLibrary.Logging.Configuration.ConfigurationException:
        //     No object could be constructed with the passed name based on the current configuration.
        public static ILogFilter GetFilter(string name)
        {
            return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.GetFilter(name);
        }

        //
        // Summary:
        //     Gets a value that indicates whether or not logging is enabled.
        //
        // Returns:
        //     true if the Log Writer enabled; otherwise, false.
        public static bool IsLoggingEnabled()
        {
            return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.IsLoggingEnabled();
        }

        //
        // Summary:
        //     Gets a value indicating whether or not a log based on the input log entry should
        //     be logged.
        //
        // Parameters:
        //   log:
        //     The Log Entry to write.
        //
        // Returns:
        //     true if the Log Entry should be written to the log; otherwise, false.
        public static bool ShouldLog(LogEntry log)
        {
            return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.ShouldLog(log);
        }

        //
        // Summary:
        //     Gets the LogWriter instance.
        //
        // Returns:
        //     The LogWriter Singleton.
        public static LogWriter Writer
        {
            get { return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer; }
        }

        #endregion

        #region Special Cases

        /// <summary>
        /// Writes the exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteException(object message)
        {
            // The exception shortcuts log at Medium priority with the default severity,
            // Information. Only the category marks the entry as an exception.
            Write(message, Category.Exception, Priority.Medium);
        }

        /// <summary>
        /// Writes the exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        public static void WriteException(Exception ex)
        {
            // The exception is first flattened into text: the type name, the message, the inner
            // message and the stack trace.
            string message = GetMessage(ex);
            Write(message.ToString(), Category.Exception, Priority.Medium);
        }

        /// <summary>
        /// Gets the message to be logged.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        private static string GetMessage(Exception ex)
        {
            StringBuilder message = new StringBuilder();
            // A null exception still produces a message, using placeholder type and text instead
            // of throwing.
            message.AppendFormat("{0} occurred !!!", ex != null ? ex.GetType().ToString() : "Unknown Exception");
            message.AppendLine();
            message.AppendLine(ex != null ? ex.Message : "Unknown Message");
            if (ex != null && ex.InnerException != null)
            {
                // Only the first inner exception's message is included; deeper inner exceptions
                // are not walked.
                message.AppendLine(ex.InnerException.Message);
            }
            if (ex != null)
            {
                // The stack trace is null for an exception that was never thrown. AppendLine then
                // adds an empty line.
                message.AppendLine(ex.StackTrace);
            }
            return message.ToString();
        }

        /// <summary>
        /// Writes the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteException(Exception ex, IDictionary<string, object> properties)
        {
            Write(GetMessage(ex), Category.Exception, Priority.Medium, properties);
        }

        /// <summary>
        /// Writes the exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteException(object message, IDictionary<string, object> properties)
        {
            Write(message, Category.Exception, Priority.Medium, properties);
        }

        /// <summary>
        /// Writes the exception.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void WriteException(LogEntry log)
        {
            // The Contains check keeps the category from being added twice. Adding it through the
            // typed collection also puts its name into the library's string list before the entry
            // is written.
            if (!log.Categories.Contains(Category.Exception))
            {
                log.Categories.Add(Category.Exception);
            }
            Write(log);
        }

        /// <summary>
        /// Writes the communication.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteCommunication(object message)
        {
            Write(message, Category.Communication, Priority.Medium);
        }

        /// <summary>
        /// Writes the communication.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteCommunication(object message, IDictionary<string, object> properties)
        {
            Write(message, Category.Communication, Priority.Medium, properties);
        }

        /// <summary>
        /// Writes the communication.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void WriteCommunication(LogEntry log)
        {
            // Same check as for exceptions, so the communication category appears only once in
            // both lists.
            if (!log.Categories.Contains(Category.Communication))
            {
                log.Categories.Add(Category.Communication);
            }
            Write(log);
        }

        /// <summary>
        /// Writes the UI.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteUI(object message)
        {
            Write(message, Category.UI, Priority.Medium);
        }

        /// <summary>
        /// Writes the UI.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteUI(object message, IDictionary<string, object> properties)
        {
            Write(message, Category.UI, Priority.Medium, properties);
        }

        /// <summary>
        /// Writes the UI.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void WriteUI(LogEntry log)
        {
            // Adds UI only if it is missing, mirroring the name into the library's list.
            if (!log.Categories.Contains(Category.UI))
            {
                log.Categories.Add(Category.UI);
            }
            Write(log);
        }

        /// <summary>
        /// Writes the project manager.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteProjectManager(object message)
        {
            Write(message, Category.ProjectManager, Priority.Medium);
        }

        /// <summary>
        /// Writes the project manager.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteProjectManager(object message, IDictionary<string, object> properties)
        {
            Write(message, Category.ProjectManager, Priority.Medium, properties);
        }

        /// <summary>
        /// Writes the project manager.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void WriteProjectManager(LogEntry log)
        {
            // Adds ProjectManager only if it is missing, mirroring the name into the library's
            // list.
            if (!log.Categories.Contains(Category.ProjectManager))
            {
                log.Categories.Add(Category.ProjectManager);
            }
            Write(log);
        }

        /// <summary>
        /// Writes the debug.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteDebug(object message)
        {
            // Debug messages use both the Debug category and Debug priority (4).
            Write(message, Category.Debug, Priority.Debug);
        }

        /// <summary>
        /// Writes the debug.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteDebug(object message, IDictionary<string, object> properties)
        {
            Write(message, Category.Debug, Priority.Debug, properties);
        }

        /// <summary>
        /// Writes the debug.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void WriteDebug(LogEntry log)
        {
            // Adds Debug only if it is missing, mirroring the name into the library's list.
            if (!log.Categories.Contains(Category.Debug))
            {
                log.Categories.Add(Category.Debug);
            }
            // Debug entries are forced to priority Debug (4) whatever the caller set, so priority
            // filters treat every debug write alike.
            log.Priority = Priority.Debug;
            Write(log);
        }

        /// <summary>
        /// Writes the trace.
        /// </summary>
        /// <param name="step">The step.</param>
        public static void WriteTrace(string step)
        {
        }

        /// <summary>
        /// Writes the general.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteGeneral(object message)
        {
            Write(message, Category.General, Priority.Medium);
        }

        /// <summary>
        /// Writes the general.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteGeneral(object message, IDictionary<string, object> properties)
        {
            Write(message, Category.General, Priority.Medium, properties);
        }

        /// <summary>
        /// Writes the general.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void WriteGeneral(LogEntry log)
        {
            // Adds General only if it is missing, mirroring the name into the library's list.
            if (!log.Categories.Contains(Category.General))
            {
                log.Categories.Add(Category.General);
            }
            Write(log);
        }

        /// <summary>
        /// Writes the information.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="eventId">The event id.</param>
        public static void WriteInformation(object message, Category category, int eventId)
        {
            // Information entries get Low priority (10) and the title "Information".
            Write(message, category, Priority.Low, eventId, TraceEventType.Information, "Information");
        }

        /// <summary>
        /// Writes the information.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteInformation(object message, Category category, int eventId, IDictionary<string, object> properties)
        {
            Write(message, category, Priority.Low, eventId, TraceEventType.Information, "Information", properties);
        }

        /// <summary>
        /// Writes the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="eventId">The event id.</param>
        public static void WriteWarning(object message, Category category, int eventId)
        {
            // Warnings get Medium priority (15) and the title "Warning".
            Write(message, category, Priority.Medium, eventId, TraceEventType.Warning, "Warning");
        }

        /// <summary>
        /// Writes the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteWarning(object message, Category category, int eventId, IDictionary<string, object> properties)
        {
            Write(message, category, Priority.Medium, eventId, TraceEventType.Warning, "Warning", properties);
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        public static void WriteError(object message, Category category)
        {
            // Errors logged without an event id get this fixed id, so they can be told apart from
            // the default id of 1.
            WriteError(message, category, 50000);
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="eventId">The event id.</param>
        public static void WriteError(object message, Category category, int eventId)
        {
            // Errors get High priority (20) and the title "Error".
            Write(message, category, Priority.High, eventId, TraceEventType.Error, "Error");
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="properties">The properties.</param>
        public static void WriteError(object message, Category category, int eventId, IDictionary<string, object> properties)
        {
            Write(message, category, Priority.High, eventId, TraceEventType.Error, "Error", properties);
        }

        /// <summary>
        /// Gets the name of the executing method.
        /// </summary>
        /// <returns></returns>
        private static string GetExecutingMethodName()
        {
            // Returned when every frame on the stack belongs to Logger.
            string method = "Unknown";

            // Skipping one frame leaves out this method itself. The loop then returns the first
            // frame whose declaring type is not Logger, in the form "Namespace.Type.Method".
            StackTrace trace = new StackTrace(1, false);
            for (int i = 0; i < trace.FrameCount; i++)
            {
                StackFrame frame = trace.GetFrame(i);
                var methodBase = frame.GetMethod();
                if (methodBase.DeclaringType != typeof(Logger))
                {
                    method = "" + methodBase.DeclaringType + "." + methodBase.Name;
                    break;
                }
            }
            return method;
        }

        #endregion
    }

    public class LogEntry : Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry
    {
        private CategoriesCollection _catgories = new CategoriesCollection();
        public LogEntry()
        {
            InitClass();

        }

        public LogEntry(object message, Category category, Priority priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this(message, new Category[] { category }, priority, eventId, severity, title, properties)
        {

        }

        /// <summary>
        /// The base constructor gets an empty string list on purpose. Categories are then added
        /// through the typed collection, whose events copy each one into the base string list. This
        /// keeps the two lists in step from the start.
        /// </summary>
        public LogEntry(object message, ICollection<Category> categories, Priority priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            :
                base(message, new List<string>(), (int)priority, eventId, severity, title, properties)
        {
            // Handlers must be attached before AddRange. Categories added earlier would land only
            // in the typed list and never reach the string list the library filters on.
            InitClass();
            _catgories.AddRange(categories);
        }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        [System.Management.Instrumentation.IgnoreMember]
        public CategoriesCollection Categories
        {
            get { return _catgories; }
            set
            {
                // Assigning Categories copies the given items into this entry's own collection
                // rather than replacing it. Clear raises CategoriesCleared, which empties the base
                // string list. AddRange then raises CategoryAdded once per item, which rebuilds
                // that list.
                _catgories.Clear();
                _catgories.AddRange(value);
            }
        }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        public Priority Priority
        {
            // The base class stores priority as an int, and this property casts it both ways. For
            // example, Medium is stored as 15 and Debug as 4. An int with no matching member comes
            // back as a bare number cast to Priority.
            get { return (Priority)base.Priority; }
            set { base.Priority = (int)value; }
        }

        private void InitClass()
        {
            _catgories.CategoryAdded += new CategoriesCollection.CategoryAddedEventHandler(_catgories_CategoryAdded);
            _catgories.CategoryRemoved += new CategoriesCollection.CategoryRemovedEventHandler(_catgories_CategoryRemoved);
            _catgories.CategoriesCleared += new CategoriesCollection.CategoriesClearedEventHandler(_catgories_CategoriesCleared);
        }

        void _catgories_CategoriesCleared(object sender, EventArgs e)
        {
            // Clears only the library's string list; the typed list has already been cleared by
            // the time this event fires.
            base.Categories.Clear();
        }

        void _catgories_CategoryRemoved(object sender, CategoryEventArgs e)
        {
            // Removes the first string matching the enum name. The event fires even when the
            // category was absent, and then the string list is left unchanged.
            base.Categories.Remove(e.Category.ToString());
        }

        void _catgories_CategoryAdded(object sender, CategoryEventArgs e)
        {
            // The enum name becomes the category string the library matches against its configured
            // sources, so Category.Debug is written as "Debug".
            base.Categories.Add( e.Category.ToString() );
        }
    }

    public class CategoriesCollection : System.Collections.Generic.List<Category>
    {
        public delegate void CategoryAddedEventHandler(object sender, CategoryEventArgs e);
        public event CategoryAddedEventHandler CategoryAdded;
        public delegate void CategoryRemovedEventHandler(object sender, CategoryEventArgs e);
        public event CategoryRemovedEventHandler CategoryRemoved;
        public delegate void CategoriesClearedEventHandler(Object sender, EventArgs e);
        public event CategoriesClearedEventHandler CategoriesCleared;

        /// <summary>
        /// Events are raised only when a handler is attached. A collection that is not owned by a
        /// LogEntry just behaves as a plain list.
        /// </summary>
        protected virtual void OnCategoryAdded(CategoryEventArgs e)
        {
            if (CategoryAdded != null)
                CategoryAdded(this, e);
        }

        protected virtual void OnCategoryRemoved(CategoryEventArgs e)
        {
            if (CategoryRemoved != null)
                CategoryRemoved(this, e);
        }

        protected virtual void OnCategoriesCleared(EventArgs e)
        {
            if (CategoriesCleared != null)
                CategoriesCleared(this, e);
        }

        /// <summary>
        /// This hides List.Add rather than overriding it. A call made through a
        /// List&lt;Category&gt; or ICollection&lt;Category&gt; reference skips the event, and the
        /// library's string list then drifts from this list.
        /// </summary>
        public new void Add(Category category)
        {
            base.Add(category);
            CategoryEventArgs args = new CategoryEventArgs(category);
            OnCategoryAdded(args);
        }

        /// <summary>
        /// Like Add, this method is hidden rather than overridden. The base list takes the whole
        /// range first, and then one CategoryAdded event is raised per item, in enumeration order.
        /// </summary>
        public new void AddRange(IEnumerable<Category> categories)
        {
            base.AddRange(categories);
            foreach (Category category in categories)
            {
                CategoryEventArgs args = new CategoryEventArgs(category);
                OnCategoryAdded(args);
            }
        }

        /// <summary>
        /// The event is raised whether or not the item was present, so listeners see a removal
        /// request even when List.Remove found nothing.
        /// </summary>
        public new void Remove(Category category)
        {
            base.Remove(category);
            CategoryEventArgs args = new CategoryEventArgs(category);
            OnCategoryRemoved(args);
        }

        /// <summary>
        /// The event is raised after the list is empty, so handlers see the collection already
        /// cleared.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            EventArgs args = new EventArgs();
            OnCategoriesCleared(args);
        }
    }

    public class CategoryEventArgs : EventArgs
    {
        private Category _category;
        /// <summary>
        /// Only code in this assembly can create these arguments, which means only
        /// CategoriesCollection raises them.
        /// </summary>
        internal CategoryEventArgs(Category category)
        {
            _category = category;
        }

        public Category Category { get { return _category; } }

    }

    /// <summary>
    /// This holds the exception policy name used elsewhere in the program.
    /// </summary>
    public static class Globals
    {
        public static string ExceptionPolicy = "Exception Policy";
    }

    /// <summary>
    /// The member names are the category strings sent to the library. Renaming a member changes
    /// which configured category source receives its entries.
    /// </summary>
    public enum Category : int
    {
        Exception = 0,
        /// <summary>
        /// Ip-to-COM/Decoder/Server
        /// </summary>
        Communication = 1,
        /// <summary>
        /// WPF/Silverlight
        /// </summary>
        UI = 2,
        ProjectManager = 3,
        /// <summary>
        /// All
        /// - This category will record only when its explicitly being set to record when debugging
        /// </summary>
        Debug = 4,
        /// <summary>
        /// Used to record recoveries
        /// </summary>
        Trace = 5,
        General = 6
    }

    /// <summary>
    /// A higher number means a more important entry. Debug (4) sits below Trace (5), and None (-1)
    /// is the lowest of all.
    /// </summary>
    public enum Priority : int
    {
        /// <summary>
        /// Do Not Log
        /// </summary>
        None = -1,
        /// <summary>
        /// DB/Everywhere
        /// </summary>
        Critical = 25,
        /// <summary>
        /// DB/Everywhere
        /// </summary>
        High = 20,
        /// <summary>
        /// Everywhere
        /// </summary>
        Medium = 15,
        /// <summary>
        /// NONE
        /// </summary>
        Low = 10,
        /// <summary>
        /// Record To File
        /// </summary>
        Trace = 5,
        /// <summary>
        /// Do not Record unless setting is set to Debug.
        /// </summary>
        Debug = 4
    }

    /// <summary>
    /// Each constructor demands unmanaged code permission, so callers without it get a
    /// SecurityException on construction.
    /// </summary>
    public class Tracer : IDisposable
    {
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public Tracer()
        {
        }
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public Tracer(Category category)
        {
        }
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public Tracer(Category category, Guid activityId)
        {
        }
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public Tracer(Category category, LogWriter writer, Microsoft.Practices.EnterpriseLibrary.Common.Configuration.IConfigurationSource instrumentationConfiguration)
        {
        }
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public Tracer(Category category, Guid activityId, LogWriter writer, Microsoft.Practices.EnterpriseLibrary.Common.Configuration.IConfigurationSource instrumentationConfiguration)
        {
        }
        public void Dispose()
        {
        }
    }
}
