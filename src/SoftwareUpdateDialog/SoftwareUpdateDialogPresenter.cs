namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    using System;

    /// <summary>
    /// This class is the presenter for the Software Update Progress dialog.
    /// </summary>
    public class SoftwareUpdateDialogPresenter
    {
        /// <summary>
        /// This constructor is used to create and initialize the SoftwareUpdateDialogPresenter.
        /// </summary>
        /// <param name="view">Software Update Progress dialog object.</param>
        /// <param name="model">Software Update Progress Progress model class.</param>
        public SoftwareUpdateDialogPresenter(ISoftwareUpdateDialogView view, ISoftwareUpdateDialogModel model)
        {
            this.View = view;
            this.Model = model;
            // Both model events are wired here, before the view's Load can start the update, so no
            // progress or completion is lost.
            this.Model.ProgressChanged += new EventHandler<ProgressChangedEventArgs>(this.HandleModelProgressChanged);
            this.Model.SoftwareUpdateCompleted += new EventHandler<SoftwareUpdateCompletedEventArgs>(this.HandleModelSoftwareUpdateCompleted);
        }

        /// <summary>
        /// Gets model class object.
        /// </summary>
        private ISoftwareUpdateDialogModel Model
        {
            get;
            set;
        }

        /// <summary>
        /// Gets view class object.
        /// </summary>
        private ISoftwareUpdateDialogView View
        {
            get;
            set;
        }

        /// <summary>
        /// This method is handler for view load event.
        /// </summary>
        public void HandleSoftwareUpdateDialogViewLoad()
        {
            // The update starts from the view's Load event, so the dialog's handle exists before
            // the model begins raising events that the view marshals with Invoke.
            this.Model.StartSoftwareUpdate();
        }

        /// <summary>
        /// This method is handler for software update completed event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Software update completed arguments.</param>
        private void HandleModelSoftwareUpdateCompleted(object sender, SoftwareUpdateCompletedEventArgs e)
        {
            // A null SoftwareUpdateError means success. The view stores it and closes, and its
            // caller reads the outcome from Error.
            this.View.CloseSoftwareUpdateDialog(e.SoftwareUpdateError);
        }

        /// <summary>
        /// This method is a handler for progress changed event indicated by the model.
        /// </summary>
        /// <param name="sender">Model for Software update progress dialog.</param>
        /// <param name="e">Event arguments.</param>
        private void HandleModelProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The state is always Progressing; the final outcome is shown only by closing the
            // dialog.
            this.View.SetOperationStatus(e.ProgressPercentage, e.Message, Nokia.CareSuite.UI.Controls.ProgressBarState.Progressing);
        }
    }
}
