using System;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    public interface ISoftwareUpdateDialogModel
    {
        /// <summary>
        /// Progress is reported as percentage changes through the plug-in's own ProgressChanged
        /// arguments.
        /// </summary>
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        event EventHandler<SoftwareUpdateCompletedEventArgs> SoftwareUpdateCompleted;

        /// <summary>
        /// Completion arrives through SoftwareUpdateCompleted.
        /// </summary>
        void StartSoftwareUpdate();
    }
}
