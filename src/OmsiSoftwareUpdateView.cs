/*
 * Shows the connected device's current software version and any available update, and a Start
 * button that opens the update dialog. The constructor builds the model and the presenter, and the
 * presenter subscribes to the model's events. Model events can be raised from the phone info
 * read's completion callback, so every view method except ShowSoftwareUpdateDialog checks
 * InvokeRequired and reruns itself on the UI thread. Activation goes to the presenter and then to
 * the model. After the update dialog closes, its Error goes back to the presenter, which shows a
 * result dialog and sends a report.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Nokia.Omsi.Data;
using Nokia.Omsi.Module.v20;
using Nokia.RD.PlugIn.Attributes;
using Nokia.CareSuite.UI.Controls;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// Feature for software update
    /// </summary>
    [PlugInAttribute]
    [FeatureImplementationAttribute("OMSI")]
    [FeatureAttribute("Software Update", typeof(Resources), "Feature_DisplayName", "SoftwareUpdate")]
    public sealed class OmsiSoftwareUpdateView : PlugInArea, IOmsiSoftwareUpdateView, IActivatable
    {
        /// <summary>
        /// The presenter
        /// </summary>
        private readonly OmsiSoftwareUpdatePresenter presenter;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Nokia.CareSuite.UI.Controls.CareSuiteButton StartButton;
        private Nokia.CareSuite.UI.Controls.PlugInOverview plugInOverview;
        private System.Windows.Forms.Label CurrentSoftwareVersionLabel;
        private System.Windows.Forms.Label CurrentSoftwareVersionValue;
        private System.Windows.Forms.Label NewSoftwareVersionLabel;
        private System.Windows.Forms.Label NewSoftwareVersionValue;
        private Nokia.CareSuite.UI.Controls.PluginProperties PluginProperties;

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiSoftwareUpdateView"/> class.
        /// </summary>
        public OmsiSoftwareUpdateView(IOmsi omsi, IActionReporting reportSender)
        {
            // Controls are created first so they exist before any model event can reach the
            // setters below.
            InitializeComponent();

            // The view creates and owns its model; nothing is raised to the presenter until
            // Activate runs.
            IOmsiSoftwareUpdateModel model = new OmsiSoftwareUpdateModel(omsi, reportSender);
            this.presenter = new OmsiSoftwareUpdatePresenter(this, model);
        }

        void IOmsiSoftwareUpdateView.SetCurrentSoftwareVersion(string softwareVersion)
        {
            // Invoke blocks the calling thread until the UI thread has rerun this method, which
            // then takes the direct path below.
            if (this.InvokeRequired)
            {
                // The interface cast is needed because the method is an explicit interface
                // implementation.
                this.Invoke(new Action<string>(((IOmsiSoftwareUpdateView)this).SetCurrentSoftwareVersion), softwareVersion);
                return;
            }

            this.CurrentSoftwareVersionValue.Text = softwareVersion;
        }

        void IOmsiSoftwareUpdateView.SetNewSoftwareVersion(string softwareVersion)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(((IOmsiSoftwareUpdateView)this).SetNewSoftwareVersion), softwareVersion);
                return;
            }

            this.NewSoftwareVersionValue.Text = softwareVersion;
        }

        /// <summary>
        /// The model sends false on every OMSI state change and after an empty or failed read, so
        /// the button is enabled only after a read found a default firmware.
        /// </summary>
        void IOmsiSoftwareUpdateView.SetStartButtonEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(((IOmsiSoftwareUpdateView)this).SetStartButtonEnabled), enabled);
                return;
            }

            this.StartButton.Enabled = enabled;
        }

        void IOmsiSoftwareUpdateView.ShowSoftwareUpdateSucceeded(string message, bool sucess)
        {
            if (this.InvokeRequired)
            {
                // The lambda captures both arguments, since MethodInvoker takes none.
                this.Invoke((MethodInvoker)(() => ((IOmsiSoftwareUpdateView)this).ShowSoftwareUpdateSucceeded(message, sucess)));
                return;
            }

            // The sucess flag picks the Success or Aborted title; the presenter passes true.
            using (MessageDialog messageDialog = new MessageDialog(message, sucess ? Resources.Success : Resources.Aborted))
            {
                messageDialog.ShowDialog(this);
            }
        }

        void IOmsiSoftwareUpdateView.ShowSoftwareUpdateFailed(string message, Exception exception)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => ((IOmsiSoftwareUpdateView)this).ShowSoftwareUpdateFailed(message, exception)));
                return;
            }

            using (ExceptionDialog exceptionDialog = new ExceptionDialog(message, exception))
            {
                exceptionDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// There is no InvokeRequired check here; this is reached from the Start button's Click
        /// handler through the presenter, which runs on the UI thread.
        /// </summary>
        void IOmsiSoftwareUpdateView.ShowSoftwareUpdateDialog(IOmsi omsi, PhoneInformation phoneInformation, UpdateInformation updateInformation)
        {
            using (SoftwareUpdateDialogView softwareUpdateDialog = new SoftwareUpdateDialogView(omsi, phoneInformation, updateInformation))
            {
                // ShowDialog blocks until the dialog closes, so Error is read only after the
                // update has ended; the presenter treats null as success.
                softwareUpdateDialog.ShowDialog();
                this.presenter.HandleOperationCompleted(softwareUpdateDialog.Error);
            }
        }

        /// <summary>
        /// The presenter's Activate has the model subscribe to OMSI state changes and handle the
        /// current state at once, which may start a phone info read.
        /// </summary>
        void IActivatable.Activate()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)((IActivatable)this).Activate);
                return;
            }

            this.presenter.Activate();
        }

        /// <summary>
        /// This only unsubscribes from OMSI state changes; a read already started still completes
        /// and updates the labels.
        /// </summary>
        void IActivatable.Deactivate()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)((IActivatable)this).Deactivate);
                return;
            }

            this.presenter.Deactivate();
        }

        /// <summary>
        /// Handles the StartButton Click event.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void HandleStartButtonClick(object sender, EventArgs e)
        {
            // The presenter passes the model's OMSI, PhoneInformation and UpdateInformation to the
            // dialog.
            this.presenter.HandleStartButtonClick();
        }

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.StartButton = new Nokia.CareSuite.UI.Controls.CareSuiteButton();
            this.plugInOverview = new Nokia.CareSuite.UI.Controls.PlugInOverview();
            this.CurrentSoftwareVersionLabel = new System.Windows.Forms.Label();
            this.CurrentSoftwareVersionValue = new System.Windows.Forms.Label();
            this.NewSoftwareVersionLabel = new System.Windows.Forms.Label();
            this.NewSoftwareVersionValue = new System.Windows.Forms.Label();
            this.PluginProperties = new Nokia.CareSuite.UI.Controls.PluginProperties();
            this.panel1.SuspendLayout();
            this.careSuiteButtonPanel.SuspendLayout();
            this.plugInOverview.SuspendLayout();
            this.PluginProperties.ControlsContainer.SuspendLayout();
            this.PluginProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PluginProperties);
            this.panel1.Controls.Add(this.plugInOverview);
            this.panel1.Size = new System.Drawing.Size(640, 397);
            // 
            // careSuiteButtonPanel
            // 
            this.careSuiteButtonPanel.Controls.Add(this.StartButton);
            this.careSuiteButtonPanel.Location = new System.Drawing.Point(0, 425);
            this.careSuiteButtonPanel.Size = new System.Drawing.Size(640, 55);
            // 
            // StartButton
            // 
            this.StartButton.BackColor = System.Drawing.Color.Transparent;
            this.StartButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.StartButton.Location = new System.Drawing.Point(536, 10);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(94, 35);
            this.StartButton.TabIndex = 6;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.HandleStartButtonClick);
            // 
            // plugInOverview
            // 
            this.plugInOverview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.plugInOverview.BackColor = System.Drawing.Color.Transparent;
            this.plugInOverview.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.plugInOverview.Header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.plugInOverview.Header.BackColor = System.Drawing.Color.Transparent;
            this.plugInOverview.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.plugInOverview.Header.Enabled = true;
            this.plugInOverview.Header.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.plugInOverview.Header.Height = 35;
            this.plugInOverview.Header.Image = null;
            this.plugInOverview.Header.IsExpanded = true;
            this.plugInOverview.Header.LineColor = System.Drawing.Color.Black;
            this.plugInOverview.Header.Location = new System.Drawing.Point(0, 0);
            this.plugInOverview.Header.Margin = new System.Windows.Forms.Padding(0);
            this.plugInOverview.Header.Name = "SectionHeader";
            this.plugInOverview.Header.Size = new System.Drawing.Size(560, 35);
            this.plugInOverview.Header.Style = default(Nokia.CareSuite.UI.Controls.Buttons.HeaderSectionStyle);
            this.plugInOverview.Header.TabIndex = 0;
            this.plugInOverview.Header.Text = "Overview";
            this.plugInOverview.Header.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.plugInOverview.Header.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.plugInOverview.InternalPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.plugInOverview.InternalPanel.BackColor = System.Drawing.Color.Transparent;
            this.plugInOverview.InternalPanel.Margin = new System.Windows.Forms.Padding(0);
            this.plugInOverview.InternalPanel.Name = "InternalPanel";
            this.plugInOverview.IsBusy = false;
            this.plugInOverview.IsExpanded = true;
            this.plugInOverview.Location = new System.Drawing.Point(40, 30);
            this.plugInOverview.Margin = new System.Windows.Forms.Padding(0);
            this.plugInOverview.Name = "plugInOverview";
            this.plugInOverview.NoteText = "NOTE: Please take backup from user data before updating software. Do not disconnect the device during update until update has finished and device has restarted.";
            this.plugInOverview.OverviewText = "System updates software on the connected device.";
            this.plugInOverview.SectionStyle = default(Nokia.CareSuite.UI.Controls.Buttons.HeaderSectionStyle);
            this.plugInOverview.Size = new System.Drawing.Size(560, 110);
            this.plugInOverview.TabIndex = 12;
            this.plugInOverview.WarningVisible = true;
            // 
            // CurrentSoftwareVersionLabel
            // 
            this.CurrentSoftwareVersionLabel.AutoSize = true;
            this.CurrentSoftwareVersionLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentSoftwareVersionLabel.Location = new System.Drawing.Point(3, 0);
            this.CurrentSoftwareVersionLabel.Name = "CurrentSoftwareVersionLabel";
            this.CurrentSoftwareVersionLabel.Size = new System.Drawing.Size(144, 15);
            this.CurrentSoftwareVersionLabel.TabIndex = 14;
            this.CurrentSoftwareVersionLabel.Text = "Current software version:";
            // 
            // CurrentSoftwareVersionValue
            // 
            this.CurrentSoftwareVersionValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentSoftwareVersionValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentSoftwareVersionValue.Location = new System.Drawing.Point(153, 0);
            this.CurrentSoftwareVersionValue.Name = "CurrentSoftwareVersionValue";
            this.CurrentSoftwareVersionValue.Size = new System.Drawing.Size(404, 15);
            this.CurrentSoftwareVersionValue.TabIndex = 16;
            this.CurrentSoftwareVersionValue.Text = "Not available";
            // 
            // NewSoftwareVersionLabel
            // 
            this.NewSoftwareVersionLabel.AutoSize = true;
            this.NewSoftwareVersionLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewSoftwareVersionLabel.Location = new System.Drawing.Point(19, 30);
            this.NewSoftwareVersionLabel.Name = "NewSoftwareVersionLabel";
            this.NewSoftwareVersionLabel.Size = new System.Drawing.Size(128, 15);
            this.NewSoftwareVersionLabel.TabIndex = 15;
            this.NewSoftwareVersionLabel.Text = "New software version:";
            // 
            // NewSoftwareVersionValue
            // 
            this.NewSoftwareVersionValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NewSoftwareVersionValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewSoftwareVersionValue.Location = new System.Drawing.Point(153, 30);
            this.NewSoftwareVersionValue.Name = "NewSoftwareVersionValue";
            this.NewSoftwareVersionValue.Size = new System.Drawing.Size(404, 15);
            this.NewSoftwareVersionValue.TabIndex = 17;
            this.NewSoftwareVersionValue.Text = "Not available";
            // 
            // PluginProperties
            // 
            // 
            // PluginProperties.ControlsContainer
            // 
            this.PluginProperties.ControlsContainer.Controls.Add(this.CurrentSoftwareVersionLabel);
            this.PluginProperties.ControlsContainer.Controls.Add(this.CurrentSoftwareVersionValue);
            this.PluginProperties.ControlsContainer.Controls.Add(this.NewSoftwareVersionLabel);
            this.PluginProperties.ControlsContainer.Controls.Add(this.NewSoftwareVersionValue);
            this.PluginProperties.ControlsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginProperties.ControlsContainer.Location = new System.Drawing.Point(0, 31);
            this.PluginProperties.ControlsContainer.Name = "ControlsContainer";
            this.PluginProperties.ControlsContainer.Size = new System.Drawing.Size(560, 196);
            this.PluginProperties.ControlsContainer.TabIndex = 1;
            this.PluginProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginProperties.Location = new System.Drawing.Point(40, 140);
            this.PluginProperties.Name = "PluginProperties";
            this.PluginProperties.Size = new System.Drawing.Size(560, 227);
            this.PluginProperties.TabIndex = 13;
            // 
            // OmsiSoftwareUpdateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OmsiSoftwareUpdateView";
            this.PlugInName = "Software Update";
            this.Size = new System.Drawing.Size(640, 480);
            this.panel1.ResumeLayout(false);
            this.careSuiteButtonPanel.ResumeLayout(false);
            this.plugInOverview.ResumeLayout(false);
            this.PluginProperties.ControlsContainer.ResumeLayout(false);
            this.PluginProperties.ControlsContainer.PerformLayout();
            this.PluginProperties.ResumeLayout(false);
            this.PluginProperties.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
