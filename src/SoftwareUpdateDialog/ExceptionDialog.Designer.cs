namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    partial class ExceptionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionDialog));
            this.careSuiteButtonPanel1 = new Nokia.CareSuite.UI.Controls.CareSuiteButtonPanel();
            this.okButton = new Nokia.CareSuite.UI.Controls.CareSuiteButton();
            this.errorMessageLabel = new System.Windows.Forms.Label();
            this.exceptionTextBox = new System.Windows.Forms.TextBox();
            this.copyButton = new Nokia.CareSuite.UI.Controls.CareSuiteButton();
            this.errorPictureBox = new System.Windows.Forms.PictureBox();
            this.careSuiteButtonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // careSuiteButtonPanel1
            // 
            this.careSuiteButtonPanel1.Controls.Add(this.okButton);
            this.careSuiteButtonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.careSuiteButtonPanel1.Location = new System.Drawing.Point(0, 179);
            this.careSuiteButtonPanel1.Name = "careSuiteButtonPanel1";
            this.careSuiteButtonPanel1.Size = new System.Drawing.Size(394, 63);
            this.careSuiteButtonPanel1.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(288, 16);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(94, 35);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // errorMessageLabel
            // 
            this.errorMessageLabel.Location = new System.Drawing.Point(77, 15);
            this.errorMessageLabel.Margin = new System.Windows.Forms.Padding(0);
            this.errorMessageLabel.Name = "errorMessageLabel";
            this.errorMessageLabel.Size = new System.Drawing.Size(305, 50);
            this.errorMessageLabel.TabIndex = 1;
            this.errorMessageLabel.Text = "Error message";
            // 
            // exceptionTextBox
            // 
            this.exceptionTextBox.Location = new System.Drawing.Point(12, 68);
            this.exceptionTextBox.Multiline = true;
            this.exceptionTextBox.Name = "exceptionTextBox";
            this.exceptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.exceptionTextBox.Size = new System.Drawing.Size(369, 51);
            this.exceptionTextBox.TabIndex = 2;
            // 
            // copyButton
            // 
            this.copyButton.BackColor = System.Drawing.Color.Transparent;
            this.copyButton.Location = new System.Drawing.Point(8, 125);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(115, 36);
            this.copyButton.TabIndex = 1;
            this.copyButton.Text = "Copy to clipboard";
            this.copyButton.UseVisualStyleBackColor = false;
            this.copyButton.Click += new System.EventHandler(this.OnCopyButtonClick);
            // 
            // errorPictureBox
            // 
            this.errorPictureBox.Location = new System.Drawing.Point(13, 13);
            this.errorPictureBox.Name = "errorPictureBox";
            this.errorPictureBox.Size = new System.Drawing.Size(61, 50);
            this.errorPictureBox.TabIndex = 3;
            this.errorPictureBox.TabStop = false;
            // 
            // ExceptionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(394, 242);
            this.Controls.Add(this.errorPictureBox);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.exceptionTextBox);
            this.Controls.Add(this.errorMessageLabel);
            this.Controls.Add(this.careSuiteButtonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400,270);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400,270);
            this.Name = "ExceptionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Error";
            this.TopMost = true;
            this.careSuiteButtonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Holds reference to okButton.
        /// </summary>
        private Nokia.CareSuite.UI.Controls.CareSuiteButton okButton;

        /// <summary>
        /// Holds reference to errorMessage.
        /// </summary>
        private System.Windows.Forms.Label errorMessageLabel;

        /// <summary>
        /// Holds reference to exceptionTextBox.
        /// </summary>
        private System.Windows.Forms.TextBox exceptionTextBox;

        /// <summary>
        /// Holds reference to copyButton.
        /// </summary>
        private Nokia.CareSuite.UI.Controls.CareSuiteButton copyButton;

        /// <summary>
        /// Holds reference to careSuiteButtonPanel1.
        /// </summary>
        private CareSuite.UI.Controls.CareSuiteButtonPanel careSuiteButtonPanel1;

        /// <summary>
        /// Holds reference to errorPictureBox.
        /// </summary>
        private System.Windows.Forms.PictureBox errorPictureBox;
    }
}
