namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Assembly views in which the main element can be dimensioned.
    /// </summary>
    public enum MainElementView
    {
        Front,
        Side,
        Back
    }
}
