namespace BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Visibility settings of the advanced export tree nodes, kept on the node they belong to.
    /// </summary>
    public class AdvancedExportSettingsVisibility
    {
    }
}
