namespace BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The settings a smart tagging job tags its elements with.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
