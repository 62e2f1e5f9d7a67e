namespace BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Which sheathing layers a trimming item applies to; a new item applies to the inner layer.
    /// </summary>
    public class UtilizedLayers
    {
        public bool IsInnerSheathingUtilized { get; set; } = true;
        public bool IsOuterSheathingUtilized { get; set; }

        /// <summary>
        /// Switches the item to the layers it did not apply to, and off the ones it did.
        /// </summary>
        public void InverseUtilizedLayers()
        {
            IsInnerSheathingUtilized = !IsInnerSheathingUtilized;
            IsOuterSheathingUtilized = !IsOuterSheathingUtilized;
        }
    }
}
