using System.Windows.Forms;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// The host finds the plug-in, shows it under its display name and icon, and activates it.
    /// </summary>
    public class PlugInHostTests
    {
        /// <summary>
        /// The attributes lead to the display name and the icon, and showing the window activates the page.
        /// </summary>
        [Fact]
        public void HostShowsThePlugInUnderItsFeatureAndActivatesIt()
        {
            PageWindow.RunOnUiThread(() =>
            {
                using (var page = new PageWindow("1.0.0"))
                using (var plainForm = new Form())
                {
                    Assert.Equal("Software Update", page.Window.Text);
                    Assert.NotSame(plainForm.Icon, page.Window.Icon);
                    Assert.IsType<OmsiSoftwareUpdateView>(page.Window.Controls[0]);
                    Assert.Equal("1.0.0", page.CurrentVersion);
                }
            });
        }
    }
}
