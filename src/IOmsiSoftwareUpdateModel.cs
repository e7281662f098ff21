namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    using System;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.Omsi.Data;

    /// <summary>
    /// Model interface for the OMS-i Software Update Presenter.
    /// </summary>
    internal interface IOmsiSoftwareUpdateModel : IActivatable
    {
        /// <summary>
        /// Event triggered when a phone device information or update information is set for
        /// the model (during initialization).
        /// </summary>
        event EventHandler<PhoneInfoChangedEventArgs> PhoneInfoChanged;

        /// <summary>
        /// Event triggered when a software update is available and it available info is retrieved
        /// sucessfully.
        /// </summary>
        event EventHandler<SoftwareUpdateAvailableChangedEventArgs> SoftwareUpdateAvailableChanged;

        /// <summary>
        /// Gets the OMS-i object.
        /// </summary>
        IOmsi Omsi
        {
            // The dialog model performs the update through an IOmsi instance.
            get;
        }

        /// <summary>
        /// Gets the phone information for the selected phone.
        /// </summary>
        PhoneInformation PhoneInformation
        {
            // The dialog model uses PhoneId from a PhoneInformation to get the updater for the
            // phone.
            get;
        }

        /// <summary>
        /// Gets the update information for the selected phone.
        /// </summary>
        UpdateInformation UpdateInformation
        {
            // The dialog model passes DefaultFirmware from an UpdateInformation to BeginUpdate as
            // the firmware to install.
            get;
        }

        /// <summary>
        /// This method is used for preparing Software Update report and sends it to the reporting service.
        /// </summary>
        /// <param name="operationCompletedException">Contains exception if the operation did not succeed.</param>
        void PrepareAndSendReport(Exception operationCompletedException);
    }
}
