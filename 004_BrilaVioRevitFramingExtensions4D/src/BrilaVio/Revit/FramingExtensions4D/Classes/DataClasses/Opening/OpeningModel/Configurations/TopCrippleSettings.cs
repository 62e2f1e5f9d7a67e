namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>
    /// How the top cripple studs above an opening are placed.
    /// </summary>
    public class TopCrippleSettings
    {
        public bool CreateTopCripples { get; set; } = true;

        /// <summary>
        /// Distance between neighbouring top cripples.
        /// </summary>
        public double Spacing { get; set; }

        /// <summary>
        /// Top cripples shorter than this are left out.
        /// </summary>
        public double MinimalLength { get; set; }
    }
}
