namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// One section of a part or sheathing configuration, edited in a tab of the settings tree.
    /// </summary>
    public class ConfigurationSection
    {
        /// <summary>
        /// True when the section was set up to display as a V connection, false for every other
        /// section.
        /// </summary>
        public bool IsVConnectionDisplay { get; set; }

        /// <summary>
        /// Sets up how the section displays before the tree shows it: with the V connection's
        /// attributes when isVConnection is true, else with the plain ones.
        /// </summary>
        public void InitDisplayAttributes(bool isVConnection = false)
        {
            IsVConnectionDisplay = isVConnection;
        }
    }
}
