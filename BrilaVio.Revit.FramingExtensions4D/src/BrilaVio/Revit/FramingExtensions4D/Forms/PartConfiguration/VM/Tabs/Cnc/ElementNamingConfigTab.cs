/*
 * Sets the same tag string, caption and CNC_Mark_Tab image set as ElementIdNameConfigTab. The two
 * types differ only in the view model their RefreshTabImages accepts, which is AdvancedConfigVM
 * here.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class   ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public   ElementNamingConfigTab()
        {   
            TAG = "ElementIdNameConfigTab";
            this.DisplayName =  FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";

            BaseImageName = "CNC_Mark_Tab";


            // Kept after the path and name assignments, the order every image tab in these files
            // keeps.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
