namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    using System;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.Omsi.Data;
    using Nokia.Omsi.Module.v20;

    /// <summary>
    /// This class is model class for the Software update progress dialog.
    /// </summary>
    public class SoftwareUpdateDialogModel : ISoftwareUpdateDialogModel
    {
        /// <summary>
        /// Holds the OMS-i object.
        /// </summary>
        private readonly IOmsi omsi;

        /// <summary>
        /// Holds the phone information for the phone for which software update is performed.
        /// </summary>
        private readonly PhoneInformation phoneInformation;

        /// <summary>
        /// Holds the update information for the phone for which software update is performed.
        /// </summary>
        private readonly UpdateInformation updateInformation;

        /// <summary>
        /// This reference will contain the phone updater object for the selected
        /// phone.
        /// </summary>
        private UpdatePhone phoneUpdater;

        /// <summary>
        /// This constructor is used to create and initialize the SoftawrUpdateDialogModel.
        /// </summary>
        /// <param name="omsi">Holds omsi object.</param>
        /// <param name="phoneInformation">Phone information for the phone for which software update
        /// operation is supposed to be performed.</param>
        /// <param name="updateInformation">Update information for the phone for which software update
        /// operation is supposed to be performed.</param>
        public SoftwareUpdateDialogModel(IOmsi omsi, PhoneInformation phoneInformation, UpdateInformation updateInformation)
        {
            this.omsi = omsi;
            this.phoneInformation = phoneInformation;
            this.updateInformation = updateInformation;
        }

        /// <summary>
        /// Event triggered when a progress changed is reported by phone updater object.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Event triggered when a software update operation is completed.
        /// </summary>
        public event EventHandler<SoftwareUpdateCompletedEventArgs> SoftwareUpdateCompleted;

        /// <summary>
        /// This method invokes the software update operation in async.
        /// </summary>
        public void StartSoftwareUpdate()
        {
            // The updater is kept in a field so the completion callback can call EndUpdate and
            // unhook the handler on the same instance.
            this.phoneUpdater = this.omsi.GetUpdatePhone(this.phoneInformation.PhoneId);
            // The handler is subscribed before BeginUpdate so that progress reported early in the
            // update is not missed.
            this.phoneUpdater.ProgressEvent += new EventHandler<Nokia.Omsi.ProgressEventArgs>(this.HandlePhoneUpdaterProgressEvent);
            // The completion callback and the progress events may arrive off the UI thread. The
            // view marshals every call it receives through Invoke.
            this.phoneUpdater.BeginUpdate(this.updateInformation.DefaultFirmware, new AsyncCallback(this.HandleUpdatePhoneSoftwareUpdateCompleted), null);
        }

        /// <summary>
        /// This method is the handler for software update completed event.
        /// </summary>
        /// <param name="asyncResult">Result class.</param>
        private void HandleUpdatePhoneSoftwareUpdateCompleted(IAsyncResult asyncResult)
        {
            try
            {
                // EndUpdate rethrows any failure of the update. A null error in the event
                // arguments therefore means success.
                this.phoneUpdater.EndUpdate(asyncResult);
                this.OnSoftwareUpdateCompleted(new SoftwareUpdateCompletedEventArgs(null));
            }
            catch (Exception exception)
            {
                this.OnSoftwareUpdateCompleted(new SoftwareUpdateCompletedEventArgs(exception));
            }
            finally
            {
                // Removing a new delegate instance works because delegates compare equal by target
                // and method. This runs after the completed event handlers have returned, so a
                // late progress event can still reach them before it.
                this.phoneUpdater.ProgressEvent -= new EventHandler<Nokia.Omsi.ProgressEventArgs>(this.HandlePhoneUpdaterProgressEvent);
            }
        }

        /// <summary>
        /// This method is responsible to handle a progress event indicated by phone updater object.
        /// </summary>
        /// <param name="sender">Model for Software update progress dialog.</param>
        /// <param name="e">Event Arguments.</param>
        private void HandlePhoneUpdaterProgressEvent(object sender, Nokia.Omsi.ProgressEventArgs e)
        {
            // TotalActionProgress becomes the bar percentage unchanged, and ActivityName becomes
            // the bar text.
            this.OnProgressChanged(new ProgressChangedEventArgs(e.TotalActionProgress, e.ActivityName));
        }

        /// <summary>
        /// This method raises the ProgressChangedEvent.
        /// </summary>
        /// <param name="e">ProgressChangedEventArgs.</param>
        private void OnProgressChanged(ProgressChangedEventArgs e)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot make it null.
            EventHandler<ProgressChangedEventArgs> handler = this.ProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// This method raises the SoftwareUpdateCompleted event.
        /// </summary>
        /// <param name="e">SoftwareUpdateCompletedEventArgs.</param>
        private void OnSoftwareUpdateCompleted(SoftwareUpdateCompletedEventArgs e)
        {
            EventHandler<SoftwareUpdateCompletedEventArgs> handler = this.SoftwareUpdateCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
