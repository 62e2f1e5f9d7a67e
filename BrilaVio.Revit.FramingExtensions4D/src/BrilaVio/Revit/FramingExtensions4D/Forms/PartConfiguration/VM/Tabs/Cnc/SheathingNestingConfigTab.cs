/*
 * Provides the sheathing nesting tab as a plain TreeViewTabProviderBase. Unlike the image tabs
 * here, it sets no image path or name. The tag is fixed, and the caption and group box title come
 * from the caller's localization codes and defaults.
 */
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "SheathingNestingTab";
            this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        }
    }
}
