namespace BrilaVio.Revit.FramingExtensions4D.SplitExtentions
{
    /// <summary>
    /// How parts are split; edited in the split settings tab of the part layout node.
    /// </summary>
    public class SplitSettings
    {
    }
}
