/*
 * Builds a nailing tab whose caption and group box title come from localization codes and default
 * texts chosen by the caller. The same class can therefore appear under different captions, while
 * its tag and its CNC_Nailing_Tab1 images stay fixed.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// displayNameMlCode and groupBoxNameMlCode are the keys handed to
        /// FramingLocalizationUtils.GetString, each with its matching default text beside it.
        /// </summary>
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
