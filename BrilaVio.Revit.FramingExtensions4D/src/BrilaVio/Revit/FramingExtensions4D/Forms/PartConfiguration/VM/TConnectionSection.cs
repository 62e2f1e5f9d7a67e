namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// T connection settings of a sheathing; its tab edits the inner Settings.
    /// </summary>
    public class TConnectionSection : ConfigurationSection
    {
        public ConfigurationSection Settings { get; set; } = new ConfigurationSection();
    }
}
