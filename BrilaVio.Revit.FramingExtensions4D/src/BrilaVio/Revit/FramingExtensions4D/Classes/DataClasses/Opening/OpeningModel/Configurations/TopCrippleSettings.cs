namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>
    /// How the top cripple studs above an opening are placed.
    /// </summary>
    public class TopCrippleSettings
    {
        /// <summary>
        /// Distance between neighbouring top cripples.
        /// </summary>
        public double Spacing { get; set; }
    }
}
