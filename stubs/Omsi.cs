// Stand-in for the OMS-i server's client library, which can't be had here: its readers and
// updaters run off the calling thread on the simulated server of ProductAdaptation.cs.
namespace Nokia.Omsi
{
    using System;

    /// <summary>
    /// Event arguments of a progress step.
    /// </summary>
    public sealed class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="totalActionProgress">The progress of the whole action, 0 to 100.</param>
        /// <param name="activityName">The name of the current activity.</param>
        public ProgressEventArgs(int totalActionProgress, string activityName)
        {
            this.TotalActionProgress = totalActionProgress;
            this.ActivityName = activityName;
        }

        /// <summary>
        /// Gets the progress of the whole action, 0 to 100.
        /// </summary>
        public int TotalActionProgress { get; private set; }

        /// <summary>
        /// Gets the name of the current activity.
        /// </summary>
        public string ActivityName { get; private set; }
    }
}

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// A firmware of a phone.
    /// </summary>
    public sealed class Firmware
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Firmware"/> class.
        /// </summary>
        /// <param name="version">The firmware's version.</param>
        public Firmware(string version)
        {
            this.Version = version;
        }

        /// <summary>
        /// Gets the firmware's version.
        /// </summary>
        public string Version { get; private set; }
    }

    /// <summary>
    /// Information read from a phone.
    /// </summary>
    public sealed class PhoneInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneInformation"/> class.
        /// </summary>
        /// <param name="phoneId">The phone's id.</param>
        /// <param name="firmwareVersion">The phone's firmware.</param>
        public PhoneInformation(string phoneId, Firmware firmwareVersion)
        {
            this.PhoneId = phoneId;
            this.FirmwareVersion = firmwareVersion;
        }

        /// <summary>
        /// Gets the phone's id.
        /// </summary>
        public string PhoneId { get; private set; }

        /// <summary>
        /// Gets the phone's firmware.
        /// </summary>
        public Firmware FirmwareVersion { get; private set; }
    }

    /// <summary>
    /// The updates that the server offers for a phone.
    /// </summary>
    public sealed class UpdateInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateInformation"/> class.
        /// </summary>
        /// <param name="defaultFirmware">The newest firmware above the phone's, or null.</param>
        public UpdateInformation(Firmware defaultFirmware)
        {
            this.DefaultFirmware = defaultFirmware;
        }

        /// <summary>
        /// Gets the newest firmware above the phone's, or null when none is newer.
        /// </summary>
        public Firmware DefaultFirmware { get; private set; }
    }

    /// <summary>
    /// The result of a phone information read.
    /// </summary>
    public sealed class PhoneInformationResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneInformationResult"/> class.
        /// </summary>
        /// <param name="phoneInformation">The phone's information.</param>
        /// <param name="updateInformation">The update information, or null when it was not read.</param>
        public PhoneInformationResult(PhoneInformation phoneInformation, UpdateInformation updateInformation)
        {
            this.PhoneInformation = phoneInformation;
            this.UpdateInformation = updateInformation;
        }

        /// <summary>
        /// Gets the phone's information.
        /// </summary>
        public PhoneInformation PhoneInformation { get; private set; }

        /// <summary>
        /// Gets the update information.
        /// </summary>
        public UpdateInformation UpdateInformation { get; private set; }
    }
}

namespace Nokia.Omsi.Module.v20
{
    using System;
    using System.Threading.Tasks;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.Omsi.Data;

    /// <summary>
    /// Reads the connected phone's information off the calling thread.
    /// </summary>
    public sealed class PhoneInfo
    {
        /// <summary>
        /// The server that serves the phone.
        /// </summary>
        private readonly SimulatedOmsi omsi;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneInfo"/> class.
        /// </summary>
        /// <param name="omsi">The server that serves the phone.</param>
        internal PhoneInfo(SimulatedOmsi omsi)
        {
            this.omsi = omsi;
        }

        /// <summary>
        /// Starts reading the phone's information.
        /// </summary>
        /// <param name="readUpdateInformation">Whether the update information is read too.</param>
        /// <param name="callback">Called when the read ends.</param>
        /// <param name="state">The caller's state.</param>
        /// <returns>The read in progress.</returns>
        public IAsyncResult BeginRead(bool readUpdateInformation, AsyncCallback callback, object state)
        {
            Task<PhoneInformationResult> read = Task.Factory.StartNew(s => this.omsi.Read(readUpdateInformation), state);
            read.ContinueWith(r => callback?.Invoke(r));
            return read;
        }

        /// <summary>
        /// Ends a read and returns its result, or throws its error.
        /// </summary>
        /// <param name="reserved">Not used by the stand-in.</param>
        /// <param name="asyncResult">The read, as <see cref="BeginRead"/> returned it.</param>
        /// <returns>The phone and update information.</returns>
        public PhoneInformationResult EndRead(bool reserved, IAsyncResult asyncResult)
        {
            return ((Task<PhoneInformationResult>)asyncResult).GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Updates a phone's software off the calling thread.
    /// </summary>
    public sealed class UpdatePhone
    {
        /// <summary>
        /// The server that serves the phone.
        /// </summary>
        private readonly SimulatedOmsi omsi;

        /// <summary>
        /// The phone's id.
        /// </summary>
        private readonly string phoneId;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatePhone"/> class.
        /// </summary>
        /// <param name="omsi">The server that serves the phone.</param>
        /// <param name="phoneId">The phone's id.</param>
        internal UpdatePhone(SimulatedOmsi omsi, string phoneId)
        {
            this.omsi = omsi;
            this.phoneId = phoneId;
        }

        /// <summary>
        /// Occurs at each step of the update.
        /// </summary>
        public event EventHandler<ProgressEventArgs> ProgressEvent;

        /// <summary>
        /// Starts installing a firmware; after a successful update the phone restarts.
        /// </summary>
        /// <param name="firmware">The firmware to install.</param>
        /// <param name="callback">Called when the update ends.</param>
        /// <param name="state">The caller's state.</param>
        /// <returns>The update in progress.</returns>
        public IAsyncResult BeginUpdate(Firmware firmware, AsyncCallback callback, object state)
        {
            Task update = Task.Factory.StartNew(s => this.omsi.Install(this.phoneId, firmware, this.OnProgress), state);
            update.ContinueWith(u =>
            {
                callback?.Invoke(u);
                if (u.Status == TaskStatus.RanToCompletion)
                {
                    this.omsi.Restart();
                }
            });
            return update;
        }

        /// <summary>
        /// Ends an update, or throws its error.
        /// </summary>
        /// <param name="asyncResult">The update, as <see cref="BeginUpdate"/> returned it.</param>
        public void EndUpdate(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Raises <see cref="ProgressEvent"/>.
        /// </summary>
        /// <param name="progress">The progress of the whole update.</param>
        /// <param name="activityName">The name of the current activity.</param>
        private void OnProgress(int progress, string activityName)
        {
            this.ProgressEvent?.Invoke(this, new ProgressEventArgs(progress, activityName));
        }
    }
}
