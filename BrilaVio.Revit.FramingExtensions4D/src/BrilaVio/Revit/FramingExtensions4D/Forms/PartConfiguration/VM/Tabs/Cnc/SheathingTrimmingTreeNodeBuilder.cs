/*
 * Builds the sheathing trimming tree node and keeps its tabs in step with a
 * SheathingTrimmingConfiguration. The fluent setters must supply the configuration and an
 * AddRemoveConfigurationTabBuilder before Provide runs. Provide creates one tab per ConfigItems
 * entry, and each tab carries that entry as its data. AddTab and RemoveTab are handed to every tab
 * as weak callbacks. They add or remove a tab in the window's current node together with the
 * matching ConfigItems entry, then rebind the window's tab control. AddTab refuses at ten entries
 * and RemoveTab refuses at one.
 */
using BrilaVio.CommonControls.UI.TreeConfiguration;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;
using BrilaVio.Wpf.Extensions.ObservableCollections;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingTrimmingTreeNodeBuilder
    {
        /// <summary>
        /// Window whose NodeData and tab control tc are read and rebound by AddTab and RemoveTab.
        /// It is set once, by the private constructor.
        /// </summary>
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        /// <summary>
        /// Static, so a value set through UsingVisibilitySettings on one builder is what every
        /// builder's Provide assigns until it is set again.
        /// </summary>
        private static AdvancedExportSettingsVisibility _visibilitySettings;

        private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
        {
            _mainView = mainView;
        }

        public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
        {
            return new SheathingTrimmingTreeNodeBuilder(mainView);
        }

        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }
        public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath)
        {
            _treeImagesBasePath = treeImagesBasePath;
            return this;
        }
        public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
        {
            _config = configuration;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
        {
            _tabBuilder = tabBuilder;
            return this;
        }

        /// <summary>
        /// Needs ForConfiguration and UsingTabBuilder to have run first. _config.ConfigItems is
        /// read here and _tabBuilder in CreateTab, and either one being null throws.
        /// </summary>
        public TreeViewNodeProvider Provide()
        {
            var treeProvider = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheetingTrimmingConfig","Sheathing Trimming"), new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig");
            treeProvider.VisibilitySettings = _visibilitySettings;
            // Plain concatenation, so the base path must end with its separator. For example,
            // "Images/" gives "Images/OpeningTrimmingTree.png", while "Images" gives
            // "ImagesOpeningTrimmingTree.png".
            treeProvider.ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png";

            // The node serves as its own data object.
            treeProvider.Data = treeProvider;

            // Tabs are added in ConfigItems order, so at this point the n-th tab holds the n-th
            // entry.
            foreach (var configItem in _config.ConfigItems)
            {
                treeProvider.TabsProvider.Add(CreateTab(configItem));
            }

            return treeProvider;
        }

        /// <summary>
        /// Reuses the shared tab builder and overwrites the callbacks, tag, caption, image and data
        /// on every call, so nothing from the previous tab carries over. All tabs get the same tag
        /// and caption and differ only in their data item.
        /// </summary>
        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
        {
            return _tabBuilder
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
                .SetTagName("SheetingTrimmingConfigTab")
                .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
                .SetTabInnerImage("pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                                  "\\Forms" +
                                  "\\PartConfiguration" +
                                  "\\Resources" +
                                  "\\Images" +
                                  "\\Tabs" +
                                  "\\CNC\\SheathingTrimming_Tab_2D.png")
                .SetDataContext(configItem)
                .Build();
        }

        /// <summary>
        /// Copies the clicked tab's configuration item and appends it as a new, selected tab. Any
        /// exception is caught and dropped, so a failure returns without a message.
        /// </summary>
        public void AddTab(TreeViewTabProviderWithAddRemove tabProvider)
        {
            try
            {
                // Upper bound: when Count is 10, the click does nothing.
                if (_config.ConfigItems.Count == 10)
                {
                    return;
                }

                // Works on the node the window currently shows, not on the provider returned by
                // Provide. If NodeData is not a TreeViewNodeProvider, nothing happens.
                var tree = _mainView.NodeData as TreeViewNodeProvider;

                if (tree == null)
                {
                    return;
                }

                // The copy is made by ObjectCopier.CloneXML. A null result stops the add before
                // the tab list or ConfigItems change.
                var copy = ObjectCopier.CloneXML(tabProvider.Data as SheetingTrimmingConfig);


                if (copy == null)
                {
                    return;
                }
                // A fresh Guid string gives the copy its own Uid instead of the one cloned from
                // the source.
                copy.Uid = System.Guid.NewGuid().ToString();
                copy.ValidForLayers.InverseUtilizedLayers();
                var newTab = CreateTab(copy);

                // The tab and the item are appended together, which keeps the n-th tab and the
                // n-th ConfigItems entry paired.
                tree.TabsProvider.Add(newTab);
                _config.ConfigItems.Add(copy);

                // ItemsSource is assigned again before the new tab is selected.
                _mainView.tc.ItemsSource = tree.TabsProvider;

                _mainView.tc.SelectedItem = newTab;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the clicked tab and its configuration item, then selects the tab that was to its
        /// left. Exceptions are caught and dropped.
        /// </summary>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tabProvider)
        {
            try
            {
                // Lower bound: the last remaining item cannot be removed.
                if (_config.ConfigItems.Count == 1)
                {
                    return;
                }

                var tree = _mainView.NodeData as TreeViewNodeProvider;

                if (tree == null)
                {
                    return;
                }

                // The index is taken before removal so the neighbour can be chosen afterwards.
                var indexOf = tree.TabsProvider.IndexOf(tabProvider);

                tree.TabsProvider.Remove(tabProvider);
                // Removes the tab's own data object from ConfigItems, keeping the tab list and the
                // item list in step.
                _config.ConfigItems.Remove(tabProvider.Data as SheetingTrimmingConfig);

                _mainView.tc.ItemsSource = tree.TabsProvider;

                // Removing index 3 selects 2. Removing index 0 selects 0, which is now the tab
                // that was second. If the tab was not found, IndexOf gives -1, and -1 is assigned.
                _mainView.tc.SelectedIndex = indexOf > 0 ? indexOf - 1 : indexOf;

            }
            catch
            {
            }
        }
    }
}
