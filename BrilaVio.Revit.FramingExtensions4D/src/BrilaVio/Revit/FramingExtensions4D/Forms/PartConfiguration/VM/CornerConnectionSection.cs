namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// L or V connection settings of a part: one set for the outer and one for the inner corner.
    /// </summary>
    public class CornerConnectionSection : ConfigurationSection
    {
        public ConfigurationSection OuterCorner { get; set; } = new ConfigurationSection();
        public ConfigurationSection InnerCorner { get; set; } = new ConfigurationSection();
    }
}
