using System;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Properties;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate
{
    /// <summary>
    /// This is Presenter for software update.
    /// </summary>
    internal sealed class OmsiSoftwareUpdatePresenter : IActivatable
    {
        private readonly IOmsiSoftwareUpdateView view;
        private readonly IOmsiSoftwareUpdateModel model;

        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiSoftwareUpdatePresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        public OmsiSoftwareUpdatePresenter(IOmsiSoftwareUpdateView view, IOmsiSoftwareUpdateModel model)
        {
            this.view = view;
            this.model = model;

            // Subscribing here, before Activate, makes sure the first state the model reports
            // already reaches the view.
            this.model.PhoneInfoChanged += this.HandleModelPhoneInfoChanged;
            this.model.SoftwareUpdateAvailableChanged += this.HandleModelSoftwareUpdateAvailableChanged;
        }

        /// <summary>
        /// Handles the start button click.
        /// </summary>
        public void HandleStartButtonClick()
        {
            // Passes the model's last read result; the button is enabled only after a read found a
            // default firmware, so these are set by then.
            this.view.ShowSoftwareUpdateDialog(this.model.Omsi, this.model.PhoneInformation, this.model.UpdateInformation);
        }

        /// <summary>
        /// Activates presenter.
        /// </summary>
        public void Activate()
        {
            this.model.Activate();
        }

        /// <summary>
        /// Deactivates presenter.
        /// </summary>
        public void Deactivate()
        {
            this.model.Deactivate();
        }

        /// <summary>
        /// Called when software update operation is completed.
        /// </summary>
        /// <param name="softwareUpdateError">The software update error.</param>
        public void HandleOperationCompleted(Exception softwareUpdateError)
        {
            // Null means success; the result is shown first and the report is sent after the
            // dialog closes.
            if (null == softwareUpdateError)
            {
                this.view.ShowSoftwareUpdateSucceeded(Resources.SoftwareUpdateCmpleted, true);
                this.model.PrepareAndSendReport(null);
            }
            else
            {
                this.view.ShowSoftwareUpdateFailed(Resources.SoftwareUpdateFailed, softwareUpdateError);
                this.model.PrepareAndSendReport(softwareUpdateError);
            }
        }

        /// <summary>
        /// Handles the model phone info changed.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.PhoneInfoChangedEventArgs"/> instance containing the event data.</param>
        private void HandleModelPhoneInfoChanged(object sender, PhoneInfoChangedEventArgs e)
        {
            // Null stands for no connected device or a failed read, so placeholder texts are shown
            // instead of empty labels.
            string currentSoftwareVersion = e.CurrentSoftwareVersion ?? Resources.SoftwareVersion_NotAvailable;
            string newSoftwareVersion = e.NewSoftwareVersion ?? Resources.UpdateSoftwareVersion_NotFound;

            this.view.SetCurrentSoftwareVersion(currentSoftwareVersion);
            this.view.SetNewSoftwareVersion(newSoftwareVersion);
        }

        /// <summary>
        /// Handles the model software update availability changed.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateAvailableChangedEventArgs"/> instance containing the event data.</param>
        private void HandleModelSoftwareUpdateAvailableChanged(object sender, SoftwareUpdateAvailableChangedEventArgs e)
        {
            // Each availability event replaces the button state, so the last event raised decides
            // whether the update can be started.
            this.view.SetStartButtonEnabled(e.IsSoftwareUpdateAvailable);
        }
    }
}
