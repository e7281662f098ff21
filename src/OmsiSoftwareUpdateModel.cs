using System;
using System.Threading;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Nokia.Omsi.Data;
using Nokia.Omsi.Module.v20;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// Reads the current and available software versions whenever the device becomes connected and
    /// ready, and reports the outcome of an update.
    /// </summary>
    internal sealed class OmsiSoftwareUpdateModel : IOmsiSoftwareUpdateModel, IActivatable
    {
        /// <summary>
        /// The report sender
        /// </summary>
        private readonly IActionReporting reportSender;

        /// <summary>
        /// Phone info reader
        /// </summary>
        private PhoneInfo phoneInfoReader;

        /// <summary>
        /// The current firmware version
        /// </summary>
        private string currentSoftwareVersion;

        /// <summary>
        /// The new firmware version
        /// </summary>
        private string newSoftwareVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiSoftwareUpdateModel"/> class.
        /// </summary>
        /// <param name="omsi">The OMSI.</param>
        /// <param name="reportSender">The report sender.</param>
        public OmsiSoftwareUpdateModel(IOmsi omsi, IActionReporting reportSender)
        {
            this.Omsi = omsi;
            this.reportSender = reportSender;
        }

        /// <summary>
        /// Occurs when phone info is changed.
        /// </summary>
        public event EventHandler<PhoneInfoChangedEventArgs> PhoneInfoChanged;

        /// <summary>
        /// Occurs when software update availability changed.
        /// </summary>
        public event EventHandler<SoftwareUpdateAvailableChangedEventArgs> SoftwareUpdateAvailableChanged;

        /// <summary>
        /// Gets the OMSI.
        /// </summary>
        /// <value>The OMSI.</value>
        public IOmsi Omsi { get; private set; }

        /// <summary>
        /// Gets the phone information read from the phone.
        /// </summary>
        public PhoneInformation PhoneInformation { get; private set; }

        /// <summary>
        /// Gets the update information downloaded form the server.
        /// </summary>
        public UpdateInformation UpdateInformation { get; private set; }

        /// <summary>
        /// Activates model.
        /// </summary>
        public void Activate()
        {
            // After subscribing, the current state is handled once at once, so a device that was
            // already connected before activation is read without waiting for a state change.
            this.Omsi.StateChanged += this.HandleOmsiStateChanged;
            this.HandleOmsiStateChanged(
                this.Omsi,
                new OmsiStateChangedEventArgs(null, new OmsiState(this.Omsi.ConnectionId, this.Omsi.IsProductConnected, this.Omsi.IsReady)));
        }

        /// <summary>
        /// Deactivates model.
        /// </summary>
        public void Deactivate()
        {
            // Only unsubscribes; a read already started still completes and raises its events.
            this.Omsi.StateChanged -= this.HandleOmsiStateChanged;
        }

        /// <summary>
        /// Prepares and sends software update report.
        /// </summary>
        /// <param name="operationCompletedException">If software update completed succesfully this parameter shoul be null.</param>
        public void PrepareAndSendReport(Exception operationCompletedException)
        {
            // Any exception is reported as Rejected; null is Success.
            ActionStatus actionStatus = (operationCompletedException == null) ? ActionStatus.Success : ActionStatus.Rejected;
            string message = (operationCompletedException == null) ? Resources.Report_Text_SoftwareUpdateCompleted : Resources.Report_Text_SoftwareUpdateFailed;
            var actionReport = new ActionReport(
                Resources.Report_Feature_OmsiSoftwareUpdate,
                Resources.Report_Action_SoftwareUpdate,
                actionStatus,
                operationCompletedException,
                message);
            this.reportSender.Send(actionReport);
        }

        /// <summary>
        /// Handles the OMSI state changed.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="Nokia.CareSuite.ProductAdaptation.OmsiStateChangedEventArgs"/> instance containing the event data.</param>
        private void HandleOmsiStateChanged(object sender, OmsiStateChangedEventArgs e)
        {
            // The start button is disabled first on every state change, so an update cannot start
            // while a fresh read is running or no device is present.
            this.OnSoftwareUpdateAvailableChanged(new SoftwareUpdateAvailableChangedEventArgs(false));

            // Phone info is read only when the product is both connected and ready; otherwise both
            // versions are cleared and shown as not available.
            if (e.NewState.IsProductConnected && e.NewState.IsReady)
            {
                this.ReadPhoneInfo();
            }
            else
            {
                this.newSoftwareVersion = null;
                this.currentSoftwareVersion = null;

                this.OnPhoneInfoChanged(new PhoneInfoChangedEventArgs(this.newSoftwareVersion, this.currentSoftwareVersion));
            }
        }

        /// <summary>
        /// Starts reading phone info.
        /// </summary>
        private void ReadPhoneInfo()
        {
            // Both labels show the reading-in-progress message until the asynchronous read
            // completes.
            this.currentSoftwareVersion = Resources.ProgressChangedMessage_PhoneInfoReadingStarted;
            this.newSoftwareVersion = Resources.ProgressChangedMessage_PhoneInfoReadingStarted;
            this.OnPhoneInfoChanged(new PhoneInfoChangedEventArgs(this.newSoftwareVersion, this.currentSoftwareVersion));

            this.phoneInfoReader = this.Omsi.GetPhoneInfo();
            // The completion callback runs on whatever thread the read completes on; the view
            // marshals its updates onto the UI thread. The reader travels as the read's state, so
            // the callback ends its own read even when a later read has replaced the field.
            this.phoneInfoReader.BeginRead(true, this.HandlePhoneInfoReadingCompleted, this.phoneInfoReader);
        }

        /// <summary>
        /// Handles the phone info reading completed.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        private void HandlePhoneInfoReadingCompleted(IAsyncResult asyncResult)
        {
            var reader = (PhoneInfo)asyncResult.AsyncState;
            try
            {
                // Any failure here or below, including null phone or update info, falls to the
                // catch, which clears all state and keeps the button disabled.
                PhoneInformationResult result = reader.EndRead(false, asyncResult);

                this.PhoneInformation = result.PhoneInformation;
                this.UpdateInformation = result.UpdateInformation;

                this.currentSoftwareVersion = this.PhoneInformation.FirmwareVersion.Version;

                // A null DefaultFirmware means no newer version exists; the new version stays null
                // and the view shows "not found".
                if (null == this.UpdateInformation.DefaultFirmware)
                {
                    // No updates found for current software version.
                    this.newSoftwareVersion = null;
                    this.OnSoftwareUpdateAvailableChanged(new SoftwareUpdateAvailableChangedEventArgs(false));
                }
                else
                {
                    this.newSoftwareVersion = this.UpdateInformation.DefaultFirmware.Version;
                    this.OnSoftwareUpdateAvailableChanged(new SoftwareUpdateAvailableChangedEventArgs(true));
                }
            }
            catch (Exception ex)
            {
                this.PhoneInformation = null;
                this.UpdateInformation = null;

                this.newSoftwareVersion = null;
                this.currentSoftwareVersion = null;

                this.OnSoftwareUpdateAvailableChanged(new SoftwareUpdateAvailableChangedEventArgs(false));

                Tracer<OmsiSoftwareUpdateModel>.WriteError(ex);
            }
            finally
            {
                // Runs on both success and failure, so the labels always leave the
                // reading-in-progress text. Only the latest read clears the field.
                Interlocked.CompareExchange(ref this.phoneInfoReader, null, reader);
                this.OnPhoneInfoChanged(new PhoneInfoChangedEventArgs(this.newSoftwareVersion, this.currentSoftwareVersion));
            }
        }

        /// <summary>
        /// Occurs when [phone info changed].
        /// </summary>
        /// <param name="e">The <see cref="Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.PhoneInfoChangedEventArgs"/> instance containing the event data.</param>
        private void OnPhoneInfoChanged(PhoneInfoChangedEventArgs e)
        {
            // Copying the delegate first keeps a concurrent unsubscribe from leaving a null
            // handler between the check and the call.
            var handler = this.PhoneInfoChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [software update availability changed].
        /// </summary>
        /// <param name="e">The <see cref="Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateAvailableChangedEventArgs"/> instance containing the event data.</param>
        private void OnSoftwareUpdateAvailableChanged(SoftwareUpdateAvailableChangedEventArgs e)
        {
            var handler = this.SoftwareUpdateAvailableChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
