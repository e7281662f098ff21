using System;
using System.Linq;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// Represents the software update progress state.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressChangedEventArgs"/> class.
        /// </summary>
        /// <param name="progressPercentage">The progress percentage.</param>
        /// <param name="message">The message.</param>
        /// <exception cref="ArgumentException">If <paramref name="progressPercentage"/> is <c>&lt; 0</c> or  <c>&gt; 100</c>.</exception>
        /// <exception cref="ArgumentNullException">If <paramref name="message"/> is null.</exception>
        public ProgressChangedEventArgs(int progressPercentage, string message)
        {
            // Both bounds are inclusive, so 0 and 100 are accepted and only values outside that
            // range throw.
            if ((progressPercentage < 0) || (100 < progressPercentage))
            {
                throw new ArgumentException(Resources.ArgumentException_ProgressPercentageMustBeBetween0and100, "progressPercentage");
            }

            // An empty message is accepted; only null is rejected, so readers of Message never
            // need a null check.
            if (null == message)
            {
                throw new ArgumentNullException("message");
            }

            // Properties are set only after both checks pass, so a constructed instance always
            // holds a valid percentage and a non-null message.
            this.ProgressPercentage = progressPercentage;
            this.Message = message;
        }

        /// <summary>
        /// Gets the progress percentage of the software update. This value can be from 0 to 100.
        /// </summary>
        /// <value>The progress percentage.</value>
        public int ProgressPercentage { get; private set; }

        /// <summary>
        /// Gets the progress message of the software update.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; private set; }
    }
}
