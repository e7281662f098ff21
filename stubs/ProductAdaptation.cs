// Stand-in for the host's product adaptation and the OMS-i server with its phone, which can't be
// had here. The simulated server serves one phone that its creator describes: the phone's
// firmware version (null: no product connected) and the firmware versions that the server offers.
// An offered version written with a trailing '!' fails partway through its update.
namespace Nokia.CareSuite
{
    /// <summary>
    /// A part that a host activates when it is shown and deactivates when it is left.
    /// </summary>
    public interface IActivatable
    {
        /// <summary>
        /// Activates the part.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivates the part.
        /// </summary>
        void Deactivate();
    }
}

namespace Nokia.CareSuite.ProductAdaptation
{
    using System;
    using System.Linq;
    using System.Threading;
    using Nokia.Omsi.Data;
    using Nokia.Omsi.Module.v20;

    /// <summary>
    /// The connection to an OMS-i server and the product connected through it.
    /// </summary>
    public interface IOmsi
    {
        /// <summary>
        /// Occurs when the connection or the product's state changes.
        /// </summary>
        event EventHandler<OmsiStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Gets the id of the current connection.
        /// </summary>
        int ConnectionId { get; }

        /// <summary>
        /// Gets a value indicating whether a product is connected.
        /// </summary>
        bool IsProductConnected { get; }

        /// <summary>
        /// Gets a value indicating whether the connected product is ready.
        /// </summary>
        bool IsReady { get; }

        /// <summary>
        /// Gets a reader of the connected phone's information.
        /// </summary>
        /// <returns>The reader.</returns>
        PhoneInfo GetPhoneInfo();

        /// <summary>
        /// Gets an updater of a phone's software.
        /// </summary>
        /// <param name="phoneId">The phone's id.</param>
        /// <returns>The updater.</returns>
        UpdatePhone GetUpdatePhone(string phoneId);
    }

    /// <summary>
    /// The state of an OMS-i connection.
    /// </summary>
    public sealed class OmsiState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiState"/> class.
        /// </summary>
        /// <param name="connectionId">The id of the connection.</param>
        /// <param name="isProductConnected">Whether a product is connected.</param>
        /// <param name="isReady">Whether the product is ready.</param>
        public OmsiState(int connectionId, bool isProductConnected, bool isReady)
        {
            this.ConnectionId = connectionId;
            this.IsProductConnected = isProductConnected;
            this.IsReady = isReady;
        }

        /// <summary>
        /// Gets the id of the connection.
        /// </summary>
        public int ConnectionId { get; private set; }

        /// <summary>
        /// Gets a value indicating whether a product is connected.
        /// </summary>
        public bool IsProductConnected { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the product is ready.
        /// </summary>
        public bool IsReady { get; private set; }
    }

    /// <summary>
    /// Event arguments of <see cref="IOmsi.StateChanged"/>.
    /// </summary>
    public sealed class OmsiStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmsiStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="oldState">The state before the change, or null.</param>
        /// <param name="newState">The state after the change.</param>
        public OmsiStateChangedEventArgs(OmsiState oldState, OmsiState newState)
        {
            this.OldState = oldState;
            this.NewState = newState;
        }

        /// <summary>
        /// Gets the state before the change, or null.
        /// </summary>
        public OmsiState OldState { get; private set; }

        /// <summary>
        /// Gets the state after the change.
        /// </summary>
        public OmsiState NewState { get; private set; }
    }

    /// <summary>
    /// Stand-in for the OMS-i server with one simulated phone.
    /// </summary>
    public sealed class SimulatedOmsi : IOmsi
    {
        /// <summary>
        /// Guards the phone's firmware and the connection state.
        /// </summary>
        private readonly object sync = new object();

        /// <summary>
        /// The firmware versions that the server offers, a failing one with a trailing '!'.
        /// </summary>
        private readonly string[] offeredVersions;

        /// <summary>
        /// The simulated phone's id.
        /// </summary>
        private readonly string phoneId = Guid.NewGuid().ToString();

        /// <summary>
        /// The simulated phone's firmware version.
        /// </summary>
        private string firmwareVersion;

        /// <summary>
        /// The connection state.
        /// </summary>
        private OmsiState state;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatedOmsi"/> class.
        /// </summary>
        /// <param name="firmwareVersion">The phone's firmware version, or null when no product is connected.</param>
        /// <param name="offeredVersions">The firmware versions that the server offers.</param>
        public SimulatedOmsi(string firmwareVersion, params string[] offeredVersions)
        {
            this.firmwareVersion = firmwareVersion;
            this.offeredVersions = offeredVersions;
            this.state = new OmsiState(1, firmwareVersion != null, firmwareVersion != null);
            this.StepDelay = TimeSpan.FromMilliseconds(300);
        }

        /// <summary>
        /// Occurs when the connection or the product's state changes.
        /// </summary>
        public event EventHandler<OmsiStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Gets or sets the time that a read, each update step and the phone's restart take.
        /// </summary>
        public TimeSpan StepDelay { get; set; }

        /// <summary>
        /// Gets the id of the current connection.
        /// </summary>
        public int ConnectionId
        {
            get { return this.state.ConnectionId; }
        }

        /// <summary>
        /// Gets a value indicating whether a product is connected.
        /// </summary>
        public bool IsProductConnected
        {
            get { return this.state.IsProductConnected; }
        }

        /// <summary>
        /// Gets a value indicating whether the connected product is ready.
        /// </summary>
        public bool IsReady
        {
            get { return this.state.IsReady; }
        }

        /// <summary>
        /// Gets a reader of the connected phone's information.
        /// </summary>
        /// <returns>The reader.</returns>
        public PhoneInfo GetPhoneInfo()
        {
            return new PhoneInfo(this);
        }

        /// <summary>
        /// Gets an updater of a phone's software.
        /// </summary>
        /// <param name="phoneId">The phone's id.</param>
        /// <returns>The updater.</returns>
        public UpdatePhone GetUpdatePhone(string phoneId)
        {
            return new UpdatePhone(this, phoneId);
        }

        /// <summary>
        /// Reads the phone's information and the newest offered firmware above the phone's.
        /// </summary>
        /// <param name="readUpdateInformation">Whether the update information is read too.</param>
        /// <returns>The phone and update information.</returns>
        internal PhoneInformationResult Read(bool readUpdateInformation)
        {
            string current;
            lock (this.sync)
            {
                this.CheckReady(this.phoneId);
                current = this.firmwareVersion;
            }

            Thread.Sleep(this.StepDelay);
            Version newest = Version.Parse(current);
            Firmware defaultFirmware = null;
            foreach (string offered in this.offeredVersions.Select(v => v.TrimEnd('!')))
            {
                Version version = Version.Parse(offered);
                if (version > newest)
                {
                    newest = version;
                    defaultFirmware = new Firmware(offered);
                }
            }

            var phoneInformation = new PhoneInformation(this.phoneId, new Firmware(current));
            return new PhoneInformationResult(phoneInformation, readUpdateInformation ? new UpdateInformation(defaultFirmware) : null);
        }

        /// <summary>
        /// Installs an offered firmware on the phone, reporting each step.
        /// </summary>
        /// <param name="phoneId">The phone's id.</param>
        /// <param name="firmware">The firmware to install.</param>
        /// <param name="progress">Receives each step's progress and activity name.</param>
        internal void Install(string phoneId, Firmware firmware, Action<int, string> progress)
        {
            lock (this.sync)
            {
                this.CheckReady(phoneId);
            }

            string offered = this.offeredVersions.FirstOrDefault(v => v.TrimEnd('!') == firmware.Version);
            if (offered == null)
            {
                throw new InvalidOperationException(string.Format("Firmware {0} is not offered.", firmware.Version));
            }

            for (int step = 0; step <= 100; step += 10)
            {
                if (step == 60 && offered.EndsWith("!"))
                {
                    throw new InvalidOperationException(string.Format("Installing firmware {0} failed at {1} %.", firmware.Version, step));
                }

                string activity = step < 10 ? "Preparing the phone" : step < 50 ? "Sending firmware {0}" : step < 100 ? "Installing firmware {0}" : "Firmware {0} installed";
                progress(step, string.Format(activity, firmware.Version));
                Thread.Sleep(this.StepDelay);
            }

            lock (this.sync)
            {
                this.firmwareVersion = firmware.Version;
            }
        }

        /// <summary>
        /// Restarts the phone: it disconnects, then connects again and is ready.
        /// </summary>
        internal void Restart()
        {
            int connectionId = this.ConnectionId;
            this.ChangeState(new OmsiState(connectionId, false, false));
            Thread.Sleep(this.StepDelay);
            this.ChangeState(new OmsiState(connectionId + 1, true, true));
        }

        /// <summary>
        /// Throws unless the given phone is connected and ready.
        /// </summary>
        /// <param name="phoneId">The phone's id.</param>
        private void CheckReady(string phoneId)
        {
            if (!this.state.IsProductConnected || !this.state.IsReady || phoneId != this.phoneId)
            {
                throw new InvalidOperationException("The phone is not connected or not ready.");
            }
        }

        /// <summary>
        /// Sets the connection state and raises <see cref="StateChanged"/>.
        /// </summary>
        /// <param name="newState">The new state.</param>
        private void ChangeState(OmsiState newState)
        {
            OmsiState oldState;
            lock (this.sync)
            {
                oldState = this.state;
                this.state = newState;
            }

            var handler = this.StateChanged;
            if (handler != null)
            {
                handler(this, new OmsiStateChangedEventArgs(oldState, newState));
            }
        }
    }
}
