/*
 * Defines what the software update dialog's view must offer: progress updates with a progress bar
 * state, success and failure messages, closing the dialog with an exception, and reading back an
 * Error.
 */
using System;
using Nokia.CareSuite.UI.Controls;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    public interface ISoftwareUpdateDialogView
    {
        Exception Error { get; }

        void SetOperationStatus(
            int progressPercentage,
            string message,
            ProgressBarState progressState);

        void CloseSoftwareUpdateDialog(Exception softwareUpdateError);

        void ShowSoftwareUpdateSucceeded(string message, bool sucess);

        void ShowSoftwareUpdateFailed(string message, Exception exception);
    }
}
