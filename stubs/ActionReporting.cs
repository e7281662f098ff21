// Stand-in for the host's reporting service, which can't be had here: each report it is sent
// becomes one line on the writer it is given.
namespace Nokia.CareSuite.Reporting.ActionReporting
{
    using System;
    using System.IO;

    /// <summary>
    /// The outcome of a reported action.
    /// </summary>
    public enum ActionStatus
    {
        /// <summary>
        /// The action succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// The action failed.
        /// </summary>
        Rejected
    }

    /// <summary>
    /// Sends reports of the actions that a feature performed.
    /// </summary>
    public interface IActionReporting
    {
        /// <summary>
        /// Sends a report.
        /// </summary>
        /// <param name="report">The report.</param>
        void Send(ActionReport report);
    }

    /// <summary>
    /// A report of one action that a feature performed.
    /// </summary>
    public sealed class ActionReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionReport"/> class.
        /// </summary>
        /// <param name="feature">The feature that performed the action.</param>
        /// <param name="action">The action.</param>
        /// <param name="status">The outcome.</param>
        /// <param name="exception">The error, or null.</param>
        /// <param name="message">The message.</param>
        public ActionReport(string feature, string action, ActionStatus status, Exception exception, string message)
        {
            this.Feature = feature;
            this.Action = action;
            this.Status = status;
            this.Exception = exception;
            this.Message = message;
        }

        /// <summary>
        /// Gets the feature that performed the action.
        /// </summary>
        public string Feature { get; private set; }

        /// <summary>
        /// Gets the action.
        /// </summary>
        public string Action { get; private set; }

        /// <summary>
        /// Gets the outcome.
        /// </summary>
        public ActionStatus Status { get; private set; }

        /// <summary>
        /// Gets the error, or null.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message { get; private set; }
    }

    /// <summary>
    /// Stand-in for the reporting service: writes each report as one line.
    /// </summary>
    public sealed class ActionReportingService : IActionReporting
    {
        /// <summary>
        /// The writer that receives the reports.
        /// </summary>
        private readonly TextWriter output;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionReportingService"/> class.
        /// </summary>
        /// <param name="output">The writer that receives the reports.</param>
        public ActionReportingService(TextWriter output)
        {
            this.output = output;
        }

        /// <summary>
        /// Writes the report as one line: feature, action, status, message and the error's message.
        /// </summary>
        /// <param name="report">The report.</param>
        public void Send(ActionReport report)
        {
            string line = string.Join(" | ", report.Feature, report.Action, report.Status, report.Message);
            if (report.Exception != null)
            {
                line += " | " + report.Exception.Message;
            }

            this.output.WriteLine(line);
        }
    }
}
