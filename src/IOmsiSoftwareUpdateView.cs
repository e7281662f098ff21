namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    using System;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.Omsi.Data;

    /// <summary>
    /// View interface for the OMS-i Software Update Presenter.
    /// </summary>
    internal interface IOmsiSoftwareUpdateView
    {
        /// <summary>
        /// This method is used to set current software version on the view.
        /// </summary>
        /// <param name="softwareVersion">Current software version of the phone.</param>
        void SetCurrentSoftwareVersion(string softwareVersion);

        /// <summary>
        /// This method is used to set new software version on the view.
        /// </summary>
        /// <param name="softwareVersion">New software version for the phone.</param>
        void SetNewSoftwareVersion(string softwareVersion);

        /// <summary>
        /// This method is used to enable/disable the Start button in the view.
        /// </summary>
        /// <param name="enabled">Start button into enabled/disbaled.</param>
        void SetStartButtonEnabled(bool enabled);

        /// <summary>
        /// This method shows the success message in the warning dialog.
        /// </summary>
        /// <param name="message">Message to be displayed.</param>
        /// <param name="sucess">Boolean to indicate whether to show any error image.</param>
        void ShowSoftwareUpdateSucceeded(string message, bool sucess);

        /// <summary>
        /// This method shows the exception dialog.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="exception">Exception details to be shown.</param>
        void ShowSoftwareUpdateFailed(string message, Exception exception);

        /// <summary>
        /// This method launches the Software update progress dialog during software update.
        /// </summary>
        /// <param name="omsi">Holds omsi object.</param>
        /// <param name="phoneInformation">Phone information for the phone for which software update
        /// operation is supposed to be performed.</param>
        /// <param name="updateInformation">Update information for the phone for which software update
        /// operation is supposed to be performed.</param>
        void ShowSoftwareUpdateDialog(IOmsi omsi, PhoneInformation phoneInformation, UpdateInformation updateInformation);
    }
}
