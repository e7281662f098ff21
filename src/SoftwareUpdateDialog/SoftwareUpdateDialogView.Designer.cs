namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    partial class SoftwareUpdateDialogView
    {
        /// <summary>
        /// Delegate to set the Operation status of the progress bar.
        /// </summary>
        /// <param name="progressPercentage">Percentage of the progress.</param>
        /// <param name="message">Message to be displayed on the progress bar.</param>
        /// <param name="progressState">Progress state of the progress bar.</param>
        private delegate void SetOperationStatusCallback(int progressPercentage, string message, Nokia.CareSuite.UI.Controls.ProgressBarState progressState);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareUpdateDialogView));
            this.plugInStatus = new Nokia.CareSuite.UI.Controls.PlugInStatus();
            this.SuspendLayout();
            // 
            // plugInStatus
            // 
            this.plugInStatus.AutoSize = true;
            this.plugInStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plugInStatus.Location = new System.Drawing.Point(0, 30);
            this.plugInStatus.Name = "plugInStatus";
            this.plugInStatus.Padding = new System.Windows.Forms.Padding(10);
            this.plugInStatus.Size = new System.Drawing.Size(344, 92);
            this.plugInStatus.TabIndex = 2;
            // 
            // SoftwareUpdateDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(344, 122);
            this.Controls.Add(this.plugInStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SoftwareUpdateDialogView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Software Update";
            this.Load += new System.EventHandler(this.HandleSoftwareUpdateDialogViewLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Holds reference to the plugInStatus control.
        /// </summary>
        private Nokia.CareSuite.UI.Controls.PlugInStatus plugInStatus;
    }
}
