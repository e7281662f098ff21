// Stand-in for the host's UI control library, which can't be had here: plain working WinForms
// controls with the members that the plug-in uses.
namespace Nokia.CareSuite.UI.Controls
{
    using System.Windows.Forms;
    using Nokia.CareSuite.UI.Controls.Buttons;

    /// <summary>
    /// The state that a progress bar shows.
    /// </summary>
    public enum ProgressBarState
    {
        /// <summary>
        /// The operation is in progress.
        /// </summary>
        Progressing
    }

    /// <summary>
    /// A button in the host's look.
    /// </summary>
    public class CareSuiteButton : Button
    {
    }

    /// <summary>
    /// A panel that holds a row of buttons.
    /// </summary>
    public class CareSuiteButtonPanel : Panel
    {
    }

    /// <summary>
    /// A form in the host's look.
    /// </summary>
    public class CareSuiteForm : Form
    {
    }

    /// <summary>
    /// The area in which a host shows a plug-in: its content above its button panel.
    /// </summary>
    public class PlugInArea : UserControl
    {
        /// <summary>
        /// The plug-in's content.
        /// </summary>
        protected Panel panel1;

        /// <summary>
        /// The plug-in's buttons.
        /// </summary>
        protected CareSuiteButtonPanel careSuiteButtonPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInArea"/> class.
        /// </summary>
        public PlugInArea()
        {
            this.panel1 = new Panel { Dock = DockStyle.Fill };
            this.careSuiteButtonPanel = new CareSuiteButtonPanel { Dock = DockStyle.Bottom, Padding = new Padding(10) };
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.careSuiteButtonPanel);
        }

        /// <summary>
        /// Gets or sets the plug-in's name.
        /// </summary>
        public string PlugInName { get; set; }
    }

    /// <summary>
    /// A section that tells what a plug-in does, with a note below.
    /// </summary>
    public class PlugInOverview : UserControl
    {
        /// <summary>
        /// Shows the overview text.
        /// </summary>
        private readonly Label overviewLabel = new Label { Dock = DockStyle.Top, Height = 20 };

        /// <summary>
        /// Shows the note text.
        /// </summary>
        private readonly Label noteLabel = new Label { Dock = DockStyle.Fill, ForeColor = System.Drawing.Color.DarkRed };

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInOverview"/> class.
        /// </summary>
        public PlugInOverview()
        {
            this.Header = new SectionHeaderButton();
            this.InternalPanel = new Panel { Dock = DockStyle.Fill };
            this.InternalPanel.Controls.Add(this.noteLabel);
            this.InternalPanel.Controls.Add(this.overviewLabel);
            this.Controls.Add(this.InternalPanel);
            this.Controls.Add(this.Header);
        }

        /// <summary>
        /// Gets the section's header.
        /// </summary>
        public SectionHeaderButton Header { get; private set; }

        /// <summary>
        /// Gets the panel below the header.
        /// </summary>
        public Panel InternalPanel { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the plug-in is busy.
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the section is expanded.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets or sets the section's header style.
        /// </summary>
        public HeaderSectionStyle SectionStyle { get; set; }

        /// <summary>
        /// Gets or sets the overview text.
        /// </summary>
        public string OverviewText
        {
            get { return this.overviewLabel.Text; }
            set { this.overviewLabel.Text = value; }
        }

        /// <summary>
        /// Gets or sets the note text.
        /// </summary>
        public string NoteText
        {
            get { return this.noteLabel.Text; }
            set { this.noteLabel.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the note is shown.
        /// </summary>
        public bool WarningVisible
        {
            get { return this.noteLabel.Visible; }
            set { this.noteLabel.Visible = value; }
        }
    }

    /// <summary>
    /// A section that holds a plug-in's properties.
    /// </summary>
    public class PluginProperties : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginProperties"/> class.
        /// </summary>
        public PluginProperties()
        {
            this.ControlsContainer = new Panel();
            this.Controls.Add(this.ControlsContainer);
        }

        /// <summary>
        /// Gets the panel that holds the properties.
        /// </summary>
        public Panel ControlsContainer { get; private set; }
    }

    /// <summary>
    /// A progress bar that carries a text and a state.
    /// </summary>
    public class StatusProgressBar : ProgressBar
    {
        /// <summary>
        /// Gets or sets the state that the bar shows.
        /// </summary>
        public ProgressBarState ProgressBarState { get; set; }
    }

    /// <summary>
    /// Shows an operation's progress: the bar's value, and its text below.
    /// </summary>
    public class PlugInStatus : UserControl
    {
        /// <summary>
        /// Shows the bar's text.
        /// </summary>
        private readonly Label statusLabel = new Label { Dock = DockStyle.Top, Height = 30 };

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInStatus"/> class.
        /// </summary>
        public PlugInStatus()
        {
            this.ProgressBar = new StatusProgressBar { Dock = DockStyle.Top };
            this.ProgressBar.TextChanged += (sender, e) => this.statusLabel.Text = this.ProgressBar.Text;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.ProgressBar);
        }

        /// <summary>
        /// Gets the progress bar.
        /// </summary>
        public StatusProgressBar ProgressBar { get; private set; }
    }
}

namespace Nokia.CareSuite.UI.Controls.Buttons
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The look of a section's header.
    /// </summary>
    public enum HeaderSectionStyle
    {
        /// <summary>
        /// The plain look.
        /// </summary>
        Default
    }

    /// <summary>
    /// The header button of a section.
    /// </summary>
    public class SectionHeaderButton : Button
    {
        /// <summary>
        /// Gets or sets a value indicating whether the section is expanded.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets or sets the color of the line under the header.
        /// </summary>
        public Color LineColor { get; set; }

        /// <summary>
        /// Gets or sets the header's look.
        /// </summary>
        public HeaderSectionStyle Style { get; set; }
    }
}

namespace Nokia.CareSuite.UI.Controls.Dialogs
{
    /// <summary>
    /// A dialog that shows the progress of a running operation.
    /// </summary>
    public class WorkerDialog : CareSuiteForm
    {
        /// <summary>
        /// Closes the dialog first when it is disposed while shown modally: under Mono only a
        /// close ends the modal loop in a way that enables the other windows again.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.Modal)
            {
                this.Close();
            }

            base.Dispose(disposing);
        }
    }
}
