namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;
    using Nokia.CareSuite.UI.Controls;

    /// <summary>
    /// This class is used to create a warning or alert dialog.
    /// </summary>
    public partial class MessageDialog : CareSuiteForm
    {
        /// <summary>
        /// This constructor is used to create and intialize controls of Warning Dialog.
        /// </summary>
        /// <param name="message">Message to be displayed.</param>
        /// <param name="icon">Icon to be displayed.</param>
        public MessageDialog(string message, Image icon)
        {
            this.InitializeComponent();
            this.errorMessageLabel.Text = message;
            this.Text = Resources.Feature_DisplayName;
            this.errorPictureBox.Image = icon;
            this.Icon = Resources.SoftwareUpdate;
        }

        /// <summary>
        /// This method is responsible to set the size of the warning dialog based on
        /// the length of message.
        /// </summary>
        /// <param name="sender">Warning Dialog Control.</param>
        /// <param name="e">Event Arguments for load event.</param>
        private void MessageDialog_Load(object sender, EventArgs e)
        {
            // This grows or shrinks the form by the height the wrapped message needs beyond the
            // label's designer height. For example, if the label is 100 high but needs 140, the
            // form becomes 40 taller. The form's MinimumSize still limits how far it can shrink.
            this.Size = new Size(this.Size.Width, this.Size.Height + this.errorMessageLabel.GetPreferredSize(this.errorMessageLabel.Size).Height - this.errorMessageLabel.Size.Height);
        }
    }
}
