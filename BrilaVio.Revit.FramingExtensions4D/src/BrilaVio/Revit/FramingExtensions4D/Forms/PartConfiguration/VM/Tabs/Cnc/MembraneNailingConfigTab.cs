/*
 * Sets up the membrane nailing tab. It gets its tag, a localized caption with the English text
 * "Membrane Nailing" given beside the key, and MembraneNailing_Tab images from the CNC tab folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {   
            TAG = "MembraneNailingConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";

            BaseImageName = "MembraneNailing_Tab";


            // Follows the path and name assignments, as in the other image tabs. No group box
            // title is set in this class.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
