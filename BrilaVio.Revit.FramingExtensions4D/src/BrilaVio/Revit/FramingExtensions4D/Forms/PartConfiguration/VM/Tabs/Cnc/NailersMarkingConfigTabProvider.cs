/*
 * Sets up the position marking tab with a localized caption and NailersMarking_Tab images from the
 * CNC tab folder. Its tag is "NailersMarkingConfigTab", not the class name, so any lookup by TAG
 * must use that string.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {   
            TAG = "NailersMarkingConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";

            BaseImageName = "NailersMarking_Tab";


            // Runs after the CNC folder path and the NailersMarking_Tab base name are in place.
            // The caption key carries "Position Marking" as its English text.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }

}
