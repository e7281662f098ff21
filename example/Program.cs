namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Example
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.CareSuite.Reporting.ActionReporting;

    /// <summary>
    /// Starts the plug-in as its host does, on the stand-ins of the OMS-i server and the reporting
    /// service.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Shows the plug-in until its window is closed.
        /// </summary>
        /// <param name="args">The phone's firmware version (none: no product connected), then the
        /// firmware versions that the server offers.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var omsi = new SimulatedOmsi(args.FirstOrDefault(), args.Skip(1).ToArray());
            Application.Run(PlugInHost.CreateWindow(Assembly.Load("OmsiSoftwareUpdate"), omsi, new ActionReportingService(Console.Out)));
        }
    }
}
