using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BrilaVio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Tab whose preview picture the view swaps while the mouse moves over its options; the default
    /// pictures are built from BaseImagePath and BaseImageName. Add and remove go through the weak
    /// callbacks of the owner.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// Folder of the tab's pictures, ending in a separator.
        /// </summary>
        public string BaseImagePath { get; set; }

        /// <summary>
        /// File name of the tab's pictures without suffix and extension.
        /// </summary>
        public string BaseImageName { get; set; }

        /// <summary>
        /// Sets the default pictures: BaseImageName + ".png" beside the tab and BaseImageName +
        /// "_2D.png" inside it, both in BaseImagePath. Leaves the pictures as they are while the path
        /// or the name is not set.
        /// </summary>
        public void SetDefaultImages()
        {
            if (BaseImagePath == null || BaseImageName == null)
            {
                return;
            }
            TabOutterImage = BaseImagePath + BaseImageName + ".png";
            TabInnerImage = BaseImagePath + BaseImageName + "_2D.png";
        }
    }
}
