using System;
using System.IO;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// The outcome is sent to the reporting service.
    /// </summary>
    public class OmsiSoftwareUpdateModelTests
    {
        /// <summary>
        /// No error is reported as Success, an error as Rejected with the error.
        /// </summary>
        /// <param name="error">The update's error, or null.</param>
        /// <param name="expected">The report line.</param>
        [Theory]
        [InlineData(null, "Plug In (OMSi Software Update) | Software Update | Success | Software Update - SUCCESS")]
        [InlineData("lost", "Plug In (OMSi Software Update) | Software Update | Rejected | Software Update - Failed to perform software update. | lost")]
        public void ReportCarriesTheOutcome(string error, string expected)
        {
            var reports = new StringWriter();
            var model = new OmsiSoftwareUpdateModel(new SimulatedOmsi(null), new ActionReportingService(reports));

            model.PrepareAndSendReport(error == null ? null : new InvalidOperationException(error));

            Assert.Equal(expected, reports.ToString().Trim());
        }
    }
}
