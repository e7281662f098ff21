using System;
using System.Linq;
using System.Windows.Forms;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.SoftwareUpdateDialog;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// Start runs the update and the outcome is shown; the report follows the dialog.
    /// </summary>
    public class SoftwareUpdateOutcomeTests
    {
        /// <summary>
        /// A successful update shows the success message, reports Success once the message is
        /// closed, and the restarted phone is read again: no newer version is left.
        /// </summary>
        [Fact]
        public void SuccessIsShownThenReportedAndThePhoneIsReadAgain()
        {
            PageWindow.RunOnUiThread(() =>
            {
                using (var page = new PageWindow("1.0.0", "1.2.0"))
                {
                    string shown = null;
                    ClickStartAndAnswer<MessageDialog>(page, dialog =>
                    {
                        shown = dialog.Controls.Find("errorMessageLabel", true)[0].Text;
                        Assert.Equal(string.Empty, page.Reports.ToString());
                        ((Button)dialog.Controls.Find("closeButton", true)[0]).PerformClick();
                    });

                    Assert.Equal("Software update completed successfully!", shown);
                    Assert.Equal("Plug In (OMSi Software Update) | Software Update | Success | Software Update - SUCCESS", page.Reports.ToString().Trim());
                    PageWindow.WaitFor(() => page.CurrentVersion == "1.2.0" && page.NewVersion == "Update new software version not found.");
                    Assert.False(page.StartButton.Enabled);
                    Assert.True(page.Window.Enabled);
                }
            });
        }

        /// <summary>
        /// A failed update shows the error, whose Copy button puts message and stack trace on the
        /// clipboard, reports Rejected with the error, and leaves the update to be started again.
        /// </summary>
        [Fact]
        public void FailureIsShownCopiedAndReportedAndStartStaysEnabled()
        {
            PageWindow.RunOnUiThread(() =>
            {
                using (var page = new PageWindow("1.0.0", "1.2.0!"))
                {
                    string[] shown = null;
                    ClickStartAndAnswer<ExceptionDialog>(page, dialog =>
                    {
                        shown = new[] { "errorMessageLabel", "exceptionTextBox" }.Select(name => dialog.Controls.Find(name, true)[0].Text).ToArray();
                        ((Button)dialog.Controls.Find("copyButton", true)[0]).PerformClick();
                        ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick();
                    });

                    string error = "Installing firmware 1.2.0 failed at 60 %.";
                    Assert.Equal(new[] { "Software update failed!", error }, shown);
                    Assert.StartsWith(error + "\r\n  at ", Clipboard.GetText());
                    Assert.Equal("Plug In (OMSi Software Update) | Software Update | Rejected | Software Update - Failed to perform software update. | " + error, page.Reports.ToString().Trim());
                    Assert.Equal(new[] { "1.0.0", "1.2.0" }, new[] { page.CurrentVersion, page.NewVersion });
                    Assert.True(page.StartButton.Enabled);
                    Assert.True(page.Window.Enabled);
                }
            });
        }

        /// <summary>
        /// Clicks Start and, once the outcome dialog is shown, hands it to the answer, which closes it.
        /// </summary>
        /// <typeparam name="T">The type of the outcome dialog.</typeparam>
        /// <param name="page">The page.</param>
        /// <param name="answer">Reads and closes the outcome dialog.</param>
        private static void ClickStartAndAnswer<T>(PageWindow page, Action<T> answer)
            where T : Form
        {
            using (var timer = new Timer { Interval = 10 })
            {
                timer.Tick += (sender, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
                    if (dialog != null)
                    {
                        timer.Stop();
                        answer(dialog);
                    }
                };
                timer.Start();
                page.StartButton.PerformClick();
            }
        }
    }
}
