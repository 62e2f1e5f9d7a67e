/*
 * Sets up a tab for the point side-faces tree. The constructor forwards the weak add/remove
 * actions and checks to the base unchanged, then sets the tag and image.
 */
using System;
using System.Runtime.InteropServices;

using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;

using BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;





namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Imported GDI DeleteObject releases a GDI handle such as a bitmap and returns false when
        /// the handle is invalid.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointSideFacesTab( 
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, 
            WeakFunc<bool> canRemoveTab) 
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // The localized name of the side-faces image is appended to a pack URI into this
            // assembly's tab image folder.
            TabInnerImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
