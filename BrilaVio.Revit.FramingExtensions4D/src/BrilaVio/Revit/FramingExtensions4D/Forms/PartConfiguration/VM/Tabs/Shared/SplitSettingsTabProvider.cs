using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// Tab of the part layout node that edits how parts are split. It has no preview images, so it
    /// derives from the plain tab base.
    /// </summary>
    public class SplitSettingsTabProvider : TreeViewTabProviderBase
    {
        public SplitSettingsTabProvider()
        {
            TAG = "SplitSettingsTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSplitSettings", "Split Settings");
        }
    }
}
