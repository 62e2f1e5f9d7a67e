namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// A sheathing section kept apart for the inner and the outer sheathing layer.
    /// </summary>
    public class LayeredSection : ConfigurationSection
    {
        public ConfigurationSection InnerSheathing { get; set; } = new ConfigurationSection();
        public ConfigurationSection OuterSheathing { get; set; } = new ConfigurationSection();
    }
}
