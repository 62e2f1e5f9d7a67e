namespace BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// One sheathing trimming item. It is XML serializable, so it can be copied by an XML round trip.
    /// </summary>
    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }

        /// <summary>
        /// The sheathing layers this item applies to.
        /// </summary>
        public UtilizedLayers ValidForLayers { get; set; } = new UtilizedLayers();
    }
}
