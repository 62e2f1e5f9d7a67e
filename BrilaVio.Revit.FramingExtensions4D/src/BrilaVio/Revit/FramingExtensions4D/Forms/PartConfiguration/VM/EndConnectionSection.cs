namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// End connection settings of a part: start/end connection, free start and free end.
    /// </summary>
    public class EndConnectionSection : ConfigurationSection
    {
        public ConfigurationSection StartEndConnectionSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection FreeEndConnectionSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection FreeEndEndConnectionSheatingSettings { get; set; } = new ConfigurationSection();
    }
}
