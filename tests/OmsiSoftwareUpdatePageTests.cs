using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// The page shows the phone's version and the newest offered one, and enables Start only
    /// when an update exists.
    /// </summary>
    public class OmsiSoftwareUpdatePageTests
    {
        /// <summary>
        /// An offered version above the phone's is shown as the new version, the newest of them.
        /// </summary>
        [Fact]
        public void PageShowsTheNewestOfferedVersionAndEnablesStart()
        {
            PageWindow.RunOnUiThread(() =>
            {
                using (var page = new PageWindow("1.0.0", "1.2.0", "1.1.0"))
                {
                    Assert.Equal("1.0.0", page.CurrentVersion);
                    Assert.Equal("1.2.0", page.NewVersion);
                    Assert.True(page.StartButton.Enabled);
                }
            });
        }

        /// <summary>
        /// No newer version, no phone, and a failed read leave Start disabled under the
        /// "not available" and "not found" texts.
        /// </summary>
        /// <param name="current">The current version that the page must show.</param>
        /// <param name="phoneAndOffers">The phone's firmware version, then the offered versions.</param>
        [Theory]
        [InlineData("1.2.0", "1.2.0", "1.0.0")]
        [InlineData("Not Available")]
        [InlineData("Not Available", "x.y", "1.2.0")]
        public void PageDisablesStartWithoutAnUpdate(string current, params string[] phoneAndOffers)
        {
            PageWindow.RunOnUiThread(() =>
            {
                using (var page = new PageWindow(phoneAndOffers))
                {
                    Assert.Equal(current, page.CurrentVersion);
                    Assert.Equal("Update new software version not found.", page.NewVersion);
                    Assert.False(page.StartButton.Enabled);
                }
            });
        }

        /// <summary>
        /// Leaving the page and coming back while it still reads starts a second read; when both
        /// reads end, the page still shows what they read.
        /// </summary>
        [Fact]
        public void PageKeepsTheVersionsWhenActivatedAgainDuringARead()
        {
            PageWindow.RunOnUiThread(() =>
            {
                using (var page = new PageWindow("1.0.0", "1.2.0"))
                {
                    var plugIn = (IActivatable)page.Window.Controls[0];
                    page.Omsi.StepDelay = TimeSpan.FromMilliseconds(300);
                    plugIn.Deactivate();
                    plugIn.Activate();
                    Thread.Sleep(100);
                    page.Omsi.StepDelay = TimeSpan.Zero;
                    plugIn.Deactivate();
                    plugIn.Activate();

                    Stopwatch watch = Stopwatch.StartNew();
                    PageWindow.WaitFor(() => watch.Elapsed > TimeSpan.FromSeconds(1));
                    Assert.Equal("1.0.0", page.CurrentVersion);
                    Assert.Equal("1.2.0", page.NewVersion);
                    Assert.True(page.StartButton.Enabled);
                }
            });
        }
    }
}
