namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Holds how a part is split; SplitS stays null until the split tab needs it.
    /// </summary>
    public class SplitSection : ConfigurationSection
    {
        public SplitExtentions.SplitSettings SplitS { get; set; }
    }
}
