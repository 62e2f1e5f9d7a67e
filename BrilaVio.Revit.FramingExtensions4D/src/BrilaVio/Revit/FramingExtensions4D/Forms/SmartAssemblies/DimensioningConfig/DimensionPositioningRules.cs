namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// How dimension lines of an assembly view are placed.
    /// </summary>
    public enum DimensionPositioningRules
    {
        HorizontalAndVertical,
        NoRule
    }
}
