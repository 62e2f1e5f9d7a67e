using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L connection corner inner inner sheathing tab
    /// </summary>
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Builds the inner inner sheathing tab of the L corner connection, with caption and
        /// preview images fixed at construction.
        /// </summary>
        public LInnerCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\L" +
                            "\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";

            // Must run after BaseImagePath and BaseImageName are set, because the default preview
            // images come from those two values.
            SetDefaultImages();
        }
    }
}
