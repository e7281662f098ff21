namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    using System;
    using System.Windows.Forms;
    using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.CareSuite.UI.Controls;
    using Nokia.CareSuite.UI.Controls.Dialogs;
    using Nokia.Omsi.Data;

    /// <summary>
    /// This class is the view class for the Software Update Progress Dialog.
    /// </summary>
    public partial class SoftwareUpdateDialogView : WorkerDialog, ISoftwareUpdateDialogView
    {
        /// <summary>
        /// This constructor is used to initixalize the Software Update Progress dilog.
        /// </summary>
        /// <param name="omsi">OMS-i object.</param>
        /// <param name="phoneInformation">Phone information for the phone for which software update
        /// operation is supposed to be performed.</param>
        /// <param name="updateInformation">Update information for the phone for which software update
        /// operation is supposed to be performed.</param>
        public SoftwareUpdateDialogView(IOmsi omsi, PhoneInformation phoneInformation, UpdateInformation updateInformation)
        {
            // The presenter is created before InitializeComponent wires the Load handler, so
            // Presenter is set whenever Load fires.
            SoftwareUpdateDialogModel model = new SoftwareUpdateDialogModel(omsi, phoneInformation, updateInformation);
            this.Presenter = new SoftwareUpdateDialogPresenter(this, model);
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets software update error exception.
        /// </summary>
        public Exception Error
        {
            get;
            set;
        }

        /// <summary>
        /// Gets presenter for the Software Update Progress dilog.
        /// </summary>
        private SoftwareUpdateDialogPresenter Presenter
        {
            get;
            set;
        }

        /// <summary>
        /// This method shows the success message in the warning dialog.
        /// </summary>
        /// <param name="message">Message to be displayed.</param>
        /// <param name="sucess">Boolean to indicate whether to show any error image.</param>
        void ISoftwareUpdateDialogView.ShowSoftwareUpdateSucceeded(string message, bool sucess)
        {
            if (this.InvokeRequired)
            {
                // This is an explicit interface member, so the retry goes through a cast. Invoke
                // is synchronous, so the calling thread waits until the modal dialog is closed.
                this.Invoke(new MethodInvoker(() => ((ISoftwareUpdateDialogView)this).ShowSoftwareUpdateSucceeded(message, sucess)));
            }
            else
            {
                // When sucess is true the Success image is shown; otherwise the Aborted image is
                // shown.
                using (MessageDialog messageDialog = new MessageDialog(message, sucess ? Resources.Success : Resources.Aborted))
                {
                    messageDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// This method shows the exception dialog.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="exception">Exception details to be shown.</param>
        void ISoftwareUpdateDialogView.ShowSoftwareUpdateFailed(string message, Exception exception)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ((ISoftwareUpdateDialogView)this).ShowSoftwareUpdateFailed(message, exception)));
            }
            else
            {
                using (ExceptionDialog exceptionDialog = new ExceptionDialog(message, exception))
                {
                    exceptionDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// This method is used to set the percentage and message on Progress bar on the form.
        /// </summary>
        /// <param name="progressPercentage">Percentage of the progress.</param>
        /// <param name="message">Message to be displayed on the progress bar.</param>
        /// <param name="progressState">Progress state of the progress bar.</param>
        public void SetOperationStatus(int progressPercentage, string message, ProgressBarState progressState)
        {
            if (this.InvokeRequired)
            {
                // The synchronous Invoke makes the reporting thread wait until the bar is updated,
                // which keeps successive updates in the order they were reported.
                this.Invoke(new SetOperationStatusCallback(this.SetOperationStatus), new object[] { progressPercentage, message, progressState });
            }
            else
            {
                this.plugInStatus.ProgressBar.Value = progressPercentage;
                this.plugInStatus.ProgressBar.ProgressBarState = progressState;
                this.plugInStatus.ProgressBar.Text = message;
            }
        }

        /// <summary>
        /// This method closes the Software Update Dialog.
        /// </summary>
        /// <param name="softwareUpdateError">Error of the software update, or null on success.</param>
        public void CloseSoftwareUpdateDialog(Exception softwareUpdateError)
        {
            if (this.InvokeRequired)
            {
                // The completion callback reaches this method off the UI thread, so it is
                // marshalled here before the form is touched.
                this.Invoke(new MethodInvoker(() => this.CloseSoftwareUpdateDialog(softwareUpdateError)));
            }
            else
            {
                // Error is set before Dispose so the code that showed this dialog can read the
                // result after it closes. Disposing the form also ends its modal loop.
                this.Error = softwareUpdateError;
                this.Dispose();
            }
        }

        /// <summary>
        /// This method is handler for the load event for the software update progress dialog.
        /// </summary>
        /// <param name="sender">Dialog window.</param>
        /// <param name="e">Event Arguments.</param>
        private void HandleSoftwareUpdateDialogViewLoad(object sender, EventArgs e)
        {
            this.Presenter.HandleSoftwareUpdateDialogViewLoad();
        }
    }
}
