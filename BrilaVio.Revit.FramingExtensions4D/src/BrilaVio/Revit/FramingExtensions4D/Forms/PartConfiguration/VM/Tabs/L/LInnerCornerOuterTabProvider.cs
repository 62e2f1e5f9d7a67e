using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L connection corner inner outer sheathing tab
    /// </summary>
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Builds the inner outer sheathing tab of the L corner connection, with caption and
        /// preview images fixed at construction.
        /// </summary>
        public LInnerCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\L" +
                            "\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";

            // Must run after BaseImagePath and BaseImageName are set, because the default preview
            // images come from those two values.
            SetDefaultImages();
        }
    }
}
