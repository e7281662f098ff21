using System;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// .NET event args for <see cref="IOmsiSoftwareUpdateModel.SoftwareUpdateAvailableChanged"/>.
    /// </summary>
    internal class SoftwareUpdateAvailableChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareUpdateAvailableChangedEventArgs"/> class.
        /// </summary>
        /// <param name="available">if set to <c>true</c> software update is <c>available</c>.</param>
        public SoftwareUpdateAvailableChangedEventArgs(bool available)
        {
            // The model raises this with false at the start of every connection state change and
            // again on read failure, so the start button stays disabled until a read finds an
            // update.
            this.IsSoftwareUpdateAvailable = available;
        }

        /// <summary>
        /// Gets a value indicating whether software update is enabled or not.
        /// </summary>
        /// <value><c>true</c> if [is software update enabled]; otherwise, <c>false</c>.</value>
        public bool IsSoftwareUpdateAvailable { get; private set; }
    }
}
