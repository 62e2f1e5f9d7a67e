using System;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Carries the visibility settings a configuration holds after they changed.
    /// </summary>
    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(ConfigurationVisibilitySettings visibilitySettings)
        {
            VisibilitySettings = visibilitySettings;
        }

        public ConfigurationVisibilitySettings VisibilitySettings { get; }
    }
}
