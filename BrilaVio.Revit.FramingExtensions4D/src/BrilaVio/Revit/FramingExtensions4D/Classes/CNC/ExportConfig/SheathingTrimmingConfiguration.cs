using System.Collections.Generic;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Sheathing trimming part of the CNC export configuration: one item per trimming set, each shown
    /// as its own tab.
    /// </summary>
    public class SheathingTrimmingConfiguration
    {
        public List<SheetingTrimmingConfig> ConfigItems { get; set; } = new List<SheetingTrimmingConfig>();
    }
}
