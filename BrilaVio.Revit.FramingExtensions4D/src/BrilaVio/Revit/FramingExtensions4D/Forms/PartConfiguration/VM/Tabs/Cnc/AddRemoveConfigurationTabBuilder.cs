/*
 * Collects a tag, caption, inner image, data object and add/remove callbacks through chained
 * setters, and turns them into a TreeViewTabProviderWithAddRemove on Build. Each setter stores one
 * value and returns the same builder. Build reads whatever the fields hold at that moment, so one
 * builder can serve several tabs if the fields are set again between builds, as
 * SheathingTrimmingTreeNodeBuilder.CreateTab does. A field that is never set carries its default
 * into every tab built from it.
 */
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{

    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        /// <summary>
        /// Both callbacks are handed to the provider's constructor rather than set as properties.
        /// SheathingTrimmingTreeNodeBuilder puts its AddTab and RemoveTab methods here, wrapped in
        /// WeakAction.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;
        /// <summary>
        /// Default inner image, used when SetTabInnerImage is never called. A later
        /// SetTabInnerImage call replaces it for every following Build.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                                        "\\Forms" +
                                        "\\PartConfiguration" +
                                        "\\Resources" +
                                        "\\Images" +
                                        "\\Tabs" +
                                        "\\CNC\\SidingNailing_Tab_2D.png";

        /// <summary>
        /// Static entry point so a chain can start without new. Each call gives a separate builder
        /// with its own fields.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;

            return this;
        }
        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Creates a new provider on each call from the current field values, so setting the
        /// builder again afterwards does not touch tabs already built. Data gets the object given
        /// to SetDataContext, or null if none was given.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
