using System;
using System.ComponentModel;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog
{
    public interface ISoftwareUpdateDialogModel
    {
        /// <summary>
        /// Progress is reported as percentage changes through the standard ProgressChanged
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
