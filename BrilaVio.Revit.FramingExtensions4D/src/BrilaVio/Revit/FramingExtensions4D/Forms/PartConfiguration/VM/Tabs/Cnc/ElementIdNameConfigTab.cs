/*
 * Sets the tag and a localized caption, passing an English text beside its key, and uses the
 * CNC_Mark_Tab images from the CNC tab folder. No group box title is assigned here, so it keeps
 * the base class value.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";

            // Follows the image path and name assignments, as in the other image tabs.
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
