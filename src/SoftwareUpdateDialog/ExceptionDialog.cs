namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;
    using Nokia.CareSuite.UI.Controls;

    /// <summary>
    /// ExceptionDialog is used to display the error message and Exception information.
    /// </summary>
    public partial class ExceptionDialog : CareSuiteForm
    {
        /// <summary>
        /// This constructor is used to set dialog properties and intialize different dialog
        /// controls.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="exception">Exception occured.</param>
        public ExceptionDialog(string message, Exception exception)
        {
            // The exception must not be null, since its Message is read below and again when
            // copying. The box shows only the message; the stack trace reaches the user only
            // through the Copy button.
            this.InitializeComponent();
            this.Exception = exception;
            this.errorMessageLabel.Text = message;
            this.exceptionTextBox.Text = this.Exception.Message;
            this.errorPictureBox.Image = Resources.Failed;
            this.Text = Resources.Feature_DisplayName;
            this.Icon = Resources.SoftwareUpdate;
        }

        /// <summary>
        /// Gets or sets an exception to be displayed on the dialog.
        /// </summary>
        private Exception Exception
        {
            get;
            set;
        }

        /// <summary>
        /// This method is used to copy the content to clipboard.
        /// </summary>
        /// <param name="value">String to be copied.</param>
        private static void CopyToClipboard(object value)
        {
            // Passing true for copy keeps the text on the clipboard after this application exits.
            Clipboard.SetDataObject(value.ToString(), true);
        }

        /// <summary>
        /// This method is an event handler for Copy button. Information in exception box will be
        /// copied to clip board.
        /// </summary>
        /// <param name="sender">Copy button.</param>
        /// <param name="e">Event arguments for Copy Button.</param>
        private void OnCopyButtonClick(object sender, EventArgs e)
        {
            // The clipboard can only be used from a single-threaded apartment thread; a call from
            // any other thread throws ThreadStateException.
            string textToCopy = string.Format("{0}\r\n{1}", this.Exception.Message, this.Exception.StackTrace);

            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                CopyToClipboard(textToCopy);
            }
            else
            {
                // On a non-STA thread, the copy runs on a short-lived STA thread. Join makes the
                // click handler wait until the text is actually on the clipboard.
                Thread t = new Thread(CopyToClipboard);
                t.SetApartmentState(ApartmentState.STA);
                t.Start(textToCopy);
                t.Join();
            }
        }
    }
}
