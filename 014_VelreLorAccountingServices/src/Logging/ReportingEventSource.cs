namespace VelreLor.AccountingServices.Logging
{
	using System;
	using System.Diagnostics.Tracing;

	/// <summary>
	/// Contains logging functionality
	/// </summary>
	public class ReportingEventSource : EventSource
	{
		/// <summary>
		/// Gets the instance of the ReportingEventSource which is singleton.
		/// </summary>
		public static ReportingEventSource Log => log.Value;

		/// <summary>
		/// Prevents a default instance of the <see cref="ReportingEventSource"/> class from being created.
		/// </summary>
		private ReportingEventSource()
        {
        }

        /// <summary>
        /// Logs an error event.
        /// </summary>
        /// <param name="className">
        /// Class the error comes from.
        /// </param>
        /// <param name="methodName">
        /// Method the error comes from.
        /// </param>
        /// <param name="message">
        /// Error message
        /// </param>
        [Event(EventId.Error, Message = Messages.Error, Level = EventLevel.Error, Keywords = Keywords.Error)]
		public void Error(string className, string methodName, string message)
		{
			// The argument order must match the parameter order of this method, because
			// EventSource maps payload fields by position.
			WriteEvent(EventId.Error, className, methodName, message);
		}

		/// <summary>
        /// Logs diagnostic or informational messages.
        /// </summary>
        /// <param name="className">
        /// Class the error comes from.
        /// </param>
        /// <param name="methodName">
        /// Method the error comes from.
        /// </param>
        /// <param name="message">
        /// Error message.
        /// </param>
        [Event(EventId.Diagnostic, Message = Messages.Diagnostic, Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
		public void Informational(string className, string methodName, string message)
		{
			WriteEvent(EventId.Diagnostic, className, methodName, message);
		}

		/// <summary>
        /// Logs a performance event. 
        /// Performance event must be a measured period of time.
        /// </summary>
        /// <param name="className">
        /// Class the error comes from.
        /// </param>
        /// <param name="methodName">
        /// Method the error comes from.
        /// </param>
        /// <param name="message">
        /// Error message.
        /// </param>
        /// <param name="milliseconds">
        /// The time it took for an event to occur.
        /// </param>
        [Event(EventId.Performance, Message = Messages.Performance, Level = EventLevel.Informational, Keywords = Keywords.Performance)]
		public void Performance(string className, string methodName, string message, double milliseconds)
		{
			// The milliseconds value is written as a fourth payload field after the three strings.
			WriteEvent(EventId.Performance, className, methodName, message, milliseconds);
		}

		/// <summary>
        /// Logs warning events.
        /// </summary>
        /// <param name="className">
        /// Class the error comes from.
        /// </param>
        /// <param name="methodName">
        /// Method the error comes from.
        /// </param>
        /// <param name="message">
        /// Error message.
        /// </param>
        [Event(EventId.Warning, Message = Messages.Warning, Level = EventLevel.Warning, Keywords = Keywords.Diagnostic)]
		public void Warning(string className, string methodName, string message)
		{
			WriteEvent(EventId.Warning, className, methodName, message);
		}

		#region Constants and variables

		/// <summary>
		/// Lazy creates a single thread-safe instance on first use. A second instance of the same
		/// event source could fail to register.
		/// </summary>
		private static readonly Lazy<ReportingEventSource> log = new Lazy<ReportingEventSource>(() => new ReportingEventSource());

		#endregion

		#region Private classes

		/// <summary>
		/// Log events identifiers
		/// </summary>
		private static class EventId
		{
			/// <summary>
			/// The event IDs run from 100 to 103, the same as DppApiEventSource. This is allowed
			/// because IDs only need to be unique within one source.
			/// </summary>
			private const int Base = 100;

			public const int Error = Base + 0;
			public const int Diagnostic = Base + 1;
			public const int Performance = Base + 2;
			public const int Warning = Base + 3;
		}

		#endregion

		#region Public and nested classes

		/// <summary>
		/// Provides data to define and generate the input required to log events
		/// </summary>
		public static class Keywords
		{
			/// <summary>
			/// Each keyword is a separate bit, so listeners can combine them with OR to filter
			/// events.
			/// </summary>
			public const EventKeywords Diagnostic = (EventKeywords)(1L << 0);
			public const EventKeywords Performance = (EventKeywords)(1L << 1);
			public const EventKeywords Error = (EventKeywords)(1L << 2);
			public const EventKeywords Warning = (EventKeywords)(1L << 3);
		}

		/// <summary>
		/// Provides the set of messages to generate the input required to log events
		/// </summary>
		private static class Messages
		{
			public const string Error = "Error";
			public const string Diagnostic = "Diagnostic";
			public const string Performance = "Performance";
			public const string Warning = "Warning";
		}

		/// <summary>
		/// Provides the set of event tasks to define the operation codes.
		/// </summary>
		public static class Tasks
		{
			/// <summary>
			/// This task is not used by any event shown here.
			/// </summary>
			public const EventTask AdditionalInfoTask = (EventTask)1;
		}

		#endregion
	}
}
