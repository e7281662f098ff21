// Stand-in for the host's plug-in attributes, which can't be had here: each keeps what it is
// given, so that a host can find a plug-in and read its feature.
namespace Nokia.RD.PlugIn.Attributes
{
    using System;

    /// <summary>
    /// Marks a class that a host loads as a plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PlugInAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the product adaptation that a plug-in implements its feature for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureImplementationAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureImplementationAttribute"/> class.
        /// </summary>
        /// <param name="implementation">The name of the product adaptation.</param>
        public FeatureImplementationAttribute(string implementation)
        {
            this.Implementation = implementation;
        }

        /// <summary>
        /// Gets the name of the product adaptation.
        /// </summary>
        public string Implementation { get; private set; }
    }

    /// <summary>
    /// Names a plug-in's feature, and where its display name and icon are found.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FeatureAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureAttribute"/> class.
        /// </summary>
        /// <param name="name">The feature's name.</param>
        /// <param name="resourceType">The resource class that holds the display name and icon.</param>
        /// <param name="displayNameKey">The resource key of the display name.</param>
        /// <param name="iconKey">The resource key of the icon.</param>
        public FeatureAttribute(string name, Type resourceType, string displayNameKey, string iconKey)
        {
            this.Name = name;
            this.ResourceType = resourceType;
            this.DisplayNameKey = displayNameKey;
            this.IconKey = iconKey;
        }

        /// <summary>
        /// Gets the feature's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the resource class that holds the display name and icon.
        /// </summary>
        public Type ResourceType { get; private set; }

        /// <summary>
        /// Gets the resource key of the display name.
        /// </summary>
        public string DisplayNameKey { get; private set; }

        /// <summary>
        /// Gets the resource key of the icon.
        /// </summary>
        public string IconKey { get; private set; }
    }
}
