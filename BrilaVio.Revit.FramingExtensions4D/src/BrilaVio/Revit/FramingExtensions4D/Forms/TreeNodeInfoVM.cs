/*
 * Plain holder for a tree node's display name, image resource, preview image resource, tag and
 * visibility flag. Its setters raise no change notifications, so a bound view does not see values
 * changed after binding.
 */
using Autodesk.Revit.DB;
using System.ComponentModel;
using System.Windows;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Prism.Events;
using BrilaVio.Wpf.Extensions.ObservableCollections;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Ac;

namespace BrilaVio.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        string _displayName;
        string _resourceImage;
        string _previewResourceImage;

        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value;  }
        }

        /// <summary>
        /// Nodes are visible unless IsVisible is set to false.
        /// </summary>
        bool _isVisible = true;

        public string TAG = "";

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }
        /// <summary>
        /// Arguments are stored as given: name becomes DisplayName, imageResource ResourceImage,
        /// previewImageResource PreviewResourceImage and tag TAG; none is checked for null.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        { _displayName = name; _resourceImage = imageResource; _previewResourceImage = previewImageResource; TAG = tag; }
    }
}
