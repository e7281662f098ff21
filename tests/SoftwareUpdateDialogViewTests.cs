using System.Collections.Generic;
using System.Windows.Forms;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.UI.Controls;
using Nokia.Omsi.Data;
using Nokia.Omsi.Module.v20;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// The progress dialog runs the update and shows each progress step.
    /// </summary>
    public class SoftwareUpdateDialogViewTests
    {
        /// <summary>
        /// The dialog, shown as the page shows it, starts the update on load, brings each named step
        /// to its status bar, and closes itself with no error once the update ends.
        /// </summary>
        [Fact]
        public void DialogRunsTheUpdateAndShowsEachStep()
        {
            PageWindow.RunOnUiThread(() =>
            {
                var omsi = new SimulatedOmsi("1.0.0", "1.2.0") { StepDelay = System.TimeSpan.Zero };
                PhoneInfo reader = omsi.GetPhoneInfo();
                PhoneInformationResult read = reader.EndRead(false, reader.BeginRead(true, null, null));
                var steps = new List<string>();
                using (var dialog = new SoftwareUpdateDialogView(omsi, read.PhoneInformation, read.UpdateInformation))
                {
                    StatusProgressBar bar = ((PlugInStatus)dialog.Controls.Find("plugInStatus", true)[0]).ProgressBar;
                    bar.TextChanged += (sender, e) => steps.Add(bar.Value + " " + bar.Text);
                    dialog.ShowDialog();

                    Assert.Null(dialog.Error);
                    Assert.True(dialog.IsDisposed);
                }

                Assert.Equal(new[] { "0 Preparing the phone", "10 Sending firmware 1.2.0", "50 Installing firmware 1.2.0", "100 Firmware 1.2.0 installed" }, steps);
            });
        }
    }
}
