using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Example;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// The plug-in's page in the example host's window, on a simulated phone that needs no waiting.
    /// </summary>
    internal sealed class PageWindow : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageWindow"/> class, shows it and waits
        /// until the page has read the phone.
        /// </summary>
        /// <param name="phoneAndOffers">The phone's firmware version, then the offered versions.</param>
        public PageWindow(params string[] phoneAndOffers)
        {
            this.Omsi = new SimulatedOmsi(phoneAndOffers.FirstOrDefault(), phoneAndOffers.Skip(1).ToArray()) { StepDelay = TimeSpan.Zero };
            this.Window = PlugInHost.CreateWindow(typeof(OmsiSoftwareUpdateView).Assembly, this.Omsi, new ActionReportingService(this.Reports));
            this.Window.Show();
            WaitFor(() => new[] { this.CurrentVersion, this.NewVersion }.All(text => text != "Not available" && text != "Phone information reading started."));
        }

        /// <summary>
        /// Gets the simulated OMS-i server.
        /// </summary>
        public SimulatedOmsi Omsi { get; private set; }

        /// <summary>
        /// Gets the host's window.
        /// </summary>
        public Form Window { get; private set; }

        /// <summary>
        /// Gets the lines that the reporting service received.
        /// </summary>
        public StringWriter Reports { get; } = new StringWriter();

        /// <summary>
        /// Gets the current software version that the page shows.
        /// </summary>
        public string CurrentVersion => this.Find("CurrentSoftwareVersionValue").Text;

        /// <summary>
        /// Gets the new software version that the page shows.
        /// </summary>
        public string NewVersion => this.Find("NewSoftwareVersionValue").Text;

        /// <summary>
        /// Gets the page's Start button.
        /// </summary>
        public Button StartButton => (Button)this.Find("StartButton");

        /// <summary>
        /// Runs a test's body on a thread of its own, as the host's UI thread is: single-threaded apartment.
        /// </summary>
        /// <param name="body">The test's body.</param>
        public static void RunOnUiThread(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Handles the window's messages until a condition holds, for ten seconds at the most.
        /// </summary>
        /// <param name="condition">The condition.</param>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Finds a control of the window by its name.
        /// </summary>
        /// <param name="name">The control's name.</param>
        /// <returns>The control.</returns>
        public Control Find(string name) => this.Window.Controls.Find(name, true).Single();

        /// <summary>
        /// Closes the window, which deactivates the page.
        /// </summary>
        public void Dispose() => this.Window.Close();
    }
}
