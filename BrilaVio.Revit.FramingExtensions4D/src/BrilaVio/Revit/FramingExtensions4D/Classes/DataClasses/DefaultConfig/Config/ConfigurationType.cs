namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>
    /// Kind of frame a default configuration builds.
    /// </summary>
    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
