using System;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// Represents software update completed state.
    /// </summary>
    public class SoftwareUpdateCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareUpdateCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="exception">The error that occured during the software update.</param>
        public SoftwareUpdateCompletedEventArgs(Exception exception)
        {
            // Null here means the update succeeded; any non-null exception marks it as failed, and
            // no other success flag exists.
            this.SoftwareUpdateError = exception;
        }

        /// <summary>
        /// Gets the software update error exception.
        /// </summary>
        public Exception SoftwareUpdateError { get; private set; }
    }
}
