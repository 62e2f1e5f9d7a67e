namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// L or V connection settings of a sheathing: one set per corner (outer, inner) and layer (inner,
    /// outer sheathing).
    /// </summary>
    public class LayeredCornerConnectionSection : ConfigurationSection
    {
        public ConfigurationSection OuterCornerInnerSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection OuterCornerOuterSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection InnerCornerOuterSheatingSettings { get; set; } = new ConfigurationSection();
        public ConfigurationSection InnerCornerInnerSheatingSettings { get; set; } = new ConfigurationSection();
    }
}
