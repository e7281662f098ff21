using System;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// .NET event args for <see cref="IOmsiSoftwareUpdateModel.PhoneInfoChanged"/>.
    /// </summary>
    internal class PhoneInfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneInfoChangedEventArgs"/> class.
        /// </summary>
        /// <param name="newSoftwareVersion">The new software version.</param>
        /// <param name="currentSoftwareVersion">The current software version.</param>
        public PhoneInfoChangedEventArgs(string newSoftwareVersion, string currentSoftwareVersion)
        {
            // Either value may be null; the presenter then swaps in a "not available" or "not
            // found" text.
            this.NewSoftwareVersion = newSoftwareVersion;
            // The model passes null for both when no product is connected or when reading the
            // phone info failed.
            this.CurrentSoftwareVersion = currentSoftwareVersion;
        }

        /// <summary>
        /// Gets the new software version.
        /// </summary>
        /// <value>The new software version.</value>
        public string NewSoftwareVersion { get; private set; }

        /// <summary>
        /// Gets the current software version.
        /// </summary>
        /// <value>The current software version.</value>
        public string CurrentSoftwareVersion { get; private set; }
    }
}
