namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Example
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.CareSuite.Reporting.ActionReporting;
    using Nokia.RD.PlugIn.Attributes;

    /// <summary>
    /// Does the host's part: finds the plug-in by its attributes and shows it in a window.
    /// </summary>
    public static class PlugInHost
    {
        /// <summary>
        /// Creates a window that shows the assembly's OMS-i plug-in under its display name and icon,
        /// activates it once shown and deactivates it when closed.
        /// </summary>
        /// <param name="plugInAssembly">The plug-in's assembly.</param>
        /// <param name="omsi">The OMS-i connection handed to the plug-in.</param>
        /// <param name="reportSender">The reporting service handed to the plug-in.</param>
        /// <returns>The window.</returns>
        public static Form CreateWindow(Assembly plugInAssembly, IOmsi omsi, IActionReporting reportSender)
        {
            Type plugInType = plugInAssembly.GetExportedTypes().First(type =>
                type.IsDefined(typeof(PlugInAttribute), false)
                && type.GetCustomAttributes<FeatureImplementationAttribute>().Any(implementation => implementation.Implementation == "OMSI"));
            FeatureAttribute feature = plugInType.GetCustomAttribute<FeatureAttribute>();
            var resources = new ResourceManager(feature.ResourceType);

            var plugIn = (Control)Activator.CreateInstance(plugInType, omsi, reportSender);
            var window = new Form
            {
                Text = resources.GetString(feature.DisplayNameKey),
                Icon = (Icon)resources.GetObject(feature.IconKey),
                ClientSize = plugIn.Size,
            };
            plugIn.Dock = DockStyle.Fill;
            window.Controls.Add(plugIn);
            window.Shown += (sender, e) => ((IActivatable)plugIn).Activate();
            window.FormClosed += (sender, e) => ((IActivatable)plugIn).Deactivate();
            return window;
        }
    }
}
