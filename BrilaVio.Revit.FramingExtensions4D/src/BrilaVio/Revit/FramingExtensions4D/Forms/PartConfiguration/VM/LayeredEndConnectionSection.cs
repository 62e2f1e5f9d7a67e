namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// End connection settings of a sheathing: start/end connection per layer, free start and free
    /// end.
    /// </summary>
    public class LayeredEndConnectionSection : ConfigurationSection
    {
        public ConfigurationSection StartEndConnectionInnerSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection StartEndConnectionOuterSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection FreeEndConnectionSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection FreeEndEndConnectionSheatingSettings { get; set; } = new ConfigurationSection();
    }
}
