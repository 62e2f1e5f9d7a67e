using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L connection corner outer inner sheathing tab
    /// </summary>
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Builds the outer inner sheathing tab of the L corner connection, with caption and
        /// preview images fixed at construction.
        /// </summary>
        public LOutterCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\L" +
                            "\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";

            // Must run after BaseImagePath and BaseImageName are set, because the default preview
            // images come from those two values.
            SetDefaultImages();
        }
    }
}
