/*
 * Creates an image tab of any MouseMoveChangeImageTabBase type T and fills it from values gathered
 * by chained setters. The builder overwrites the tab's tag, caption, image path and name, outer
 * image flag and group box title. Build constructs T through its parameterless constructor, so the
 * builder's fields replace whatever that constructor set. It then reloads the default images from
 * the new path and name.
 */
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class TreeConfigTabBuilder<T> where T : MouseMoveChangeImageTabBase
    {
        private string _tagName;
        private string _displayName;
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private object _dataContext;
        /// <summary>
        /// Default folder and image name, used when SetBaseImagePath or SetBaseImageName is not
        /// called: the CNC tab folder and CNC_Mark_Tab.
        /// </summary>
        private string _baseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                                        "\\Forms" +
                                        "\\PartConfiguration" +
                                        "\\Resources" +
                                        "\\Images" +
                                        "\\Tabs" +
                                        "\\CNC\\";
        private string _baseImageName = "CNC_Mark_Tab";

        

        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }
        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }
        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            _baseImagePath = baseImagePath;
            return this;
        }
        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            _baseImageName = baseImageName;
            return this;
        }
        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            _tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }
        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            _groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }
        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Unset string fields are written as null over T's own values. For example, building
        /// CncNailingTab without SetTagName leaves TAG null, not "CncNailingTab".
        /// </summary>
        public T Build()
        {
            // T needs a public parameterless constructor; otherwise Activator throws
            // MissingMethodException.
            var output = System.Activator.CreateInstance<T>();
            output.TAG = _tagName;
            output.DisplayName = _displayName;
            output.BaseImagePath = _baseImagePath;
            output.BaseImageName = _baseImageName;
            output.TabOutterImageVisible = _tabOutterImageVisible;
            output.GroupBoxDisplayName = _groupBoxDisplayName;

            // Called after the path and name are replaced, so the images follow the builder's
            // values rather than those set in T's constructor.
            output.SetDefaultImages();
            
            // Data is written only when a context was given. Without SetDataContext, T keeps
            // whatever Data its constructor left.
            if (_dataContext != null)
            {
                output.Data = _dataContext;
            }

            return output;
        }
    }
}
