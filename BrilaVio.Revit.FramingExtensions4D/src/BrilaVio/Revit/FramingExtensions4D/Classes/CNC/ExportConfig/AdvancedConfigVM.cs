namespace BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Advanced CNC export configuration that the CNC tabs refresh their images from.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
