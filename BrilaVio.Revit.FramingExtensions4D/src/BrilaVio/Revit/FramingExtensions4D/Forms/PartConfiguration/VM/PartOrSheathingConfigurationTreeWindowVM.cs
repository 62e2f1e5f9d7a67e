/*
 * Builds the settings tree shown in the part or sheathing configuration window, choosing nodes,
 * tabs and image folders from the runtime type of the configuration and from the global host type,
 * steel or wood tool, and the open-all-tree setting. The constructor stores the configuration and
 * subscribes to its property changes. It then runs InitTabs, which hands off to one of two
 * builders. Each builder adds nodes to the inherited TreeNodes collection and binds every node and
 * tab to a sub-object of the configuration through Data. Each builder then attaches a
 * VisibilityChanged handler that flips IsVisible on the captured nodes and tabs. SettingsChanged
 * walks all tabs and calls RefreshTabImages on them through reflection, once after building and
 * again on each property change.
 */
using System;
using BrilaVio.CollectionExtensions;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrilaVio.Repository.Configuration;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using BrilaVio.Utilities.ErrorLogUtils;
using BrilaVio.Wpf.Extensions.ObservableCollections;
using System.ComponentModel;
using System.Reflection;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// View model for the settings tree. The same window serves part and sheathing configurations,
    /// and which nodes and tabs it builds depends on the runtime type of the configuration.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM
    where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// Set only in the constructor and never replaced. It is the same object passed to the base
        /// class, the value InitTabs switches on, and the single argument given to each tab's
        /// RefreshTabImages.
        /// </summary>
        public T EffectiveConfigurationVm { get; }

        /// <summary>
        /// Picks the image folder for part (non-sheathing) tree nodes. Every host type other than
        /// WallFrame, including roof, uses the floor folders, split only by steel or wood tool.
        /// </summary>
        private static string TreeImagesBasePathPartConf
        {
            // The global state is read again on every access and not cached, so each node image
            // path reflects the host type and tool at the moment that node is built. The returned
            // folder always ends in a backslash, and callers append the file name directly.
            get
            {
                // FloorFrame, RoofFrame and any other enum value all reach the default branch.
                // Only WallFrame has its own folders.
                switch (GLOBAL_STATE.FRAME_HOST_TYPE)
                {
                    case BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.WallFrame:
                        // For a steel wall frame the folder is ImagesM. For example, a wood wall
                        // node gets the Images\Tree folder followed by a name such as "paneling
                        // layout.png".
                        if (GLOBAL_STATE.IsSteelTool())
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM\Tree\";
                        }
                        else
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tree\";
                        }
                    default:
                        if (GLOBAL_STATE.IsSteelTool())
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal\Tree\";
                        }
                        else
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood\Tree\";
                        }
                }
            }
        }

        /// <summary>
        /// Same choice as TreeImagesBasePathPartConf, but for the sheathing image folders.
        /// </summary>
        private static string TreeImagesBasePathSheathingConf
        {
            // The folder layout matches TreeImagesBasePathPartConf, but these paths sit directly
            // under Resources without the NonSheathingParts segment.
            get
            {
                // Any host type other than WallFrame falls to the floor metal or floor wood
                // folders.
                switch (GLOBAL_STATE.FRAME_HOST_TYPE)
                {
                    case BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.WallFrame:
                        // Steel wall frames use ImagesM here as well, so part and sheathing trees
                        // differ only by the parent folder.
                        if (GLOBAL_STATE.IsSteelTool())
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM\Tree\";
                        }
                        else
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tree\";
                        }
                    default:
                        if (GLOBAL_STATE.IsSteelTool())
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal\Tree\";
                        }
                        else
                        {
                            return @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood\Tree\";
                        }
                }
            }
        }

        /// <summary>
        /// The configuration may be null; then nothing is subscribed and no nodes are built.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T effectiveConfigurationVm = null) : base(effectiveConfigurationVm)
        {
            // This is assigned before the subscription and before InitTabs because both the
            // builder switch and SettingsChanged read the property.
            this.EffectiveConfigurationVm = effectiveConfigurationVm;
            // Only configurations that raise PropertyChanged get live image refresh; others keep
            // the images set when the tree was built.
            if (EffectiveConfigurationVm is INotifyPropertyChanged notifyPropertyChangedConfigVm)
            {
                // Every property change on the configuration now reruns SettingsChanged, which
                // visits every tab of every node. The configuration holds a reference to this view
                // model through the handler for as long as the subscription stays in place.
                notifyPropertyChangedConfigVm.PropertyChanged += this.SettingsChanged;
            }
            // The subscription is made before the tree exists, so any change raised while InitTabs
            // runs walks a partly filled TreeNodes; that is harmless because SettingsChanged only
            // reads it.
            this.InitTabs();
        }

        /// <summary>
        /// Decides host-based visibility once and builds the tree that matches the configuration
        /// type. It then refreshes tab images a single time so the first display matches the loaded
        /// settings.
        /// </summary>
        private void InitTabs()
        {
            // Connection nodes (L, V, T) and the start/end connection tabs stay hidden for floor
            // and roof frames unless OPEN_ALL_TREE is set; wall frames always show them.
            var isVisibleTreeOrTab = true;

            // The try covers the builders as well as the first image refresh, so an exception in
            // either one ends InitTabs early without reaching the caller.
            try
            {
                // For example, a FloorFrame with OPEN_ALL_TREE false gives false, while a
                // RoofFrame with OPEN_ALL_TREE true keeps true. The flag is never changed after
                // this, so the visibility handlers built below always see this one value.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.WallFrame && GLOBAL_SETTINGS.OPEN_ALL_TREE == false)
                {
                    isVisibleTreeOrTab = false;
                }
                // Any T that is neither part nor sheathing configuration builds no nodes and
                // leaves the tree empty.
                switch (EffectiveConfigurationVm)
                {
                    // Type patterns do not match null, which is why a null configuration reaches
                    // neither builder.
                    case PartConfigurationVM partConfigurationVm:
                        // The part builder receives the configuration already cast, so it can
                        // reach the part-specific settings objects.
                        this.InitTabsPartConfiguration(partConfigurationVm, isVisibleTreeOrTab);
                        break;
                    case SheathingConfigurationVM sheathingConfigurationVm:
                        // The sheathing builder gets the same host flag and sets up its own
                        // display attributes per settings object.
                        this.InitTabsSheathingConfiguration(sheathingConfigurationVm, isVisibleTreeOrTab);
                        break;
                }
                // Called once by hand after the tree is built so tab images match the loaded
                // settings before the user changes anything; before this point TreeNodes is empty
                // and the call would do nothing.
                this.SettingsChanged(null, null);
            }
            catch (Exception ex)
            {
                // A failure while building the tree is logged and not rethrown, so the window can
                // open with only the nodes added before the error.
                ErrorLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Builds the single-layer tree for a part configuration: each node has one or two generic
        /// tabs, and the VisibilityChanged handler keeps node and tab visibility in step with the
        /// settings.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM partConfigurationVm, bool isVisibleTreeOrTab)
        {
            // This runs before any tab or node gets its Data, so whatever it prepares on the
            // configuration is in place before the providers see it.
            partConfigurationVm.InitDisplayAttributes();

            // The arguments are a tab name, the localized caption, a folder of tab images and an
            // image name. The tab folder here is the NonSheathingParts Images path whatever the
            // host type or tool, unlike the node images below.
            var sheathingDimensionsTab = new GenericMouseMoveChangeImageTabProviderBase(
                "SheathingDimensionsTree_Tab1",
                Ac.Mui.Localization.GetString("globalCaptionPartDimensions"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheatingDimensions\",
                @"SheathingDimensionsTree_Tab1")
            {
                Data = partConfigurationVm.SheatingDimensionSettings
            };


            // Prefix for wood image file names: "floor " or "roof " for those hosts and empty for
            // walls, so a roof wood node loads "roof paneling layout.png". Steel images use fixed
            // names without it.
            string floorText = "";
            // FloorFrame and RoofFrame are tested separately and WallFrame matches neither, which
            // leaves the prefix empty. For example, a wood FloorFrame dimensions node resolves to
            // the floor wood Tree folder plus "floor paneling dimensions.png".
            if (GLOBAL_STATE.FRAME_HOST_TYPE == BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.FloorFrame)
            {
                floorText = "floor ";
            }
            // Roof gets its own file-name prefix even though it shares the floor image folders
            // through TreeImagesBasePathPartConf.
            if (GLOBAL_STATE.FRAME_HOST_TYPE == BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.RoofFrame)
            {
                floorText = "roof ";
            }

            // The caption key is the one the tab above uses, so node and tab show the same
            // localized text.
            var captionSheathingDimensions = Ac.Mui.Localization.GetString("globalCaptionPartDimensions");
            // This collection becomes the node's TabsProvider, which SettingsChanged later walks
            // for image refresh.
            var sheathingDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider> { sheathingDimensionsTab };
            // With the steel tool the prefix is ignored and the fixed file name is used. For
            // example, a steel FloorFrame gives the ImagesFloorMetal Tree folder plus
            // "SheathingDimensionsTree.png". The node and its tab share the same
            // SheatingDimensionSettings object as Data.
            var sheathingDimensions = new TreeViewNodeProvider(
                                                captionSheathingDimensions,
                                                sheathingDimensionsTabs,
                                                attribute: "SheatingDimensions")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : floorText + "paneling dimensions.png"),
                Data = partConfigurationVm.SheatingDimensionSettings
            };
            // Nodes appear in the order they are added to TreeNodes.
            this.TreeNodes.Add(sheathingDimensions);

            //Singles Layouts
            var sheathingLayoutTab = new GenericMouseMoveChangeImageTabProviderBase(
                "SheathingLayoutTabSingleLayer",
                BrilaVio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                @"Sheathing_LayoutTree_Tab1")
            {
                Data = partConfigurationVm.SheatingLayoutSettings
            };

            // This second tab of the layout node is configured by its Data alone and takes no
            // constructor arguments.
            var splitSettingsTabProvider = new SplitSettingsTabProvider();

            // The split tab edits SplitS directly, so an empty instance is created first when none
            // is set.
            if (partConfigurationVm.SplitSettings.SplitS == null)
                partConfigurationVm.SplitSettings.SplitS = new SplitExtentions.SplitSettings();

            // Data is assigned after SplitS has been filled in, so the tab sees the same
            // SplitSettings object with a non-null SplitS.
            splitSettingsTabProvider.Data = partConfigurationVm.SplitSettings;

            //singles layout node:
            var captionSheathinLayout = Ac.Mui.Localization.GetString("globalCaptionPartLayout");
            // The layout tab comes first, then the split tab. The VisibilityChanged handler below
            // never touches the split tab, so it keeps its initial visibility.
            var sheathingLayoutTabs = new ObservableCollectionEx<ITreeViewTabProvider> { sheathingLayoutTab, splitSettingsTabProvider };
            // The node's Data is the layout settings, while the split tab under it edits
            // SplitSettings.
            var layoutNode = new TreeViewNodeProvider(
                                    captionSheathinLayout,
                                    sheathingLayoutTabs,
                                    attribute: "SheathingLayout")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "paneling layout.png"),
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            // This is the second node, after dimensions.
            this.TreeNodes.Add(layoutNode);

            //Division Profile:
            var splitProfileTabProvider = new GenericMouseMoveChangeImageTabProviderBase(
                "DivisionProfileSingleLayerTab",
                BrilaVio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                @"Sheathing_LayoutTree_Tab1")
            {
                Data = partConfigurationVm.SheatingLayoutSettings
            };

            // The node caption uses its own division profile key, while its single tab uses the
            // layout caption key.
            var captionDivisionProfile = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabs = new ObservableCollectionEx<ITreeViewTabProvider> { splitProfileTabProvider };
            // With the steel tool the node image is SheathingLayoutTree.png, the same file used by
            // the layout, mark and CNC nailing nodes.
            var divisionProfile = new TreeViewNodeProvider(
                                            captionDivisionProfile,
                                            divisionProfileTabs,
                                            attribute: "DivisionProfile")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "paneling division profile.png"),
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            // This node is third and is shown or hidden by IsDivisionProfileVisible in the handler
            // below.
            this.TreeNodes.Add(divisionProfile);

            // SingleSheathingMark:
            var markTabSingleSheathing = new GenericMouseMoveChangeImageTabProviderBase(
                "SheatingMarkTabSingleLayer",
                BrilaVio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionSheathingMark", ""),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Mark\",
                @"Sheathing_MarkTree_Tab1")
            {
                Data = partConfigurationVm.SheatingMarkSettings
            };

            // The node caption comes from Ac.Mui.Localization, while the tab caption uses
            // FramingLocalizationUtils with an empty second argument.
            var captionSheathingMark = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var markTabsSheatingNode = new ObservableCollectionEx<ITreeViewTabProvider> { markTabSingleSheathing };
            // For a wood RoofFrame the image is the floor wood Tree folder plus "roof paneling
            // mark settings.png".
            var markNode = new TreeViewNodeProvider(
                                    captionSheathingMark,
                                    markTabsSheatingNode,
                                    attribute: "SheathingMark")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "paneling mark settings.png"),
                Data = partConfigurationVm.SheatingMarkSettings
            };
            // This is the fourth node.
            this.TreeNodes.Add(markNode);

            // SingleOpeningAdditionalOffsets:
            var openingTabSingleSheathing = new GenericMouseMoveChangeImageTabProviderBase(
                "AdditionalOpeningOffsetTabTabSingleLayer",
                BrilaVio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionOpening", ""),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Opening\",
                @"Sheathing_OpeningTree_Tab1")
            {
                Data = partConfigurationVm.OpeningsSettings
            };

            var captionOpening = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var openingTabs = new ObservableCollectionEx<ITreeViewTabProvider> { openingTabSingleSheathing };
            // The steel image is OpeningTree.png. For wood, the prefix is followed by "paneling
            // opening.png".
            var openingNode = new TreeViewNodeProvider(
                                    captionOpening,
                                    openingTabs,
                                    attribute: "Opening")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : floorText + "paneling opening.png"),
                Data = partConfigurationVm.OpeningsSettings
            };
            // This is the fifth node. The connection nodes that follow are the ones subject to the
            // host-type flag.
            this.TreeNodes.Add(openingNode);


            // LConnection:
            var lOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Outer-Corner-Inner-Sheating\",
                @"LConnectionTree_Tab1")
            {
                Data = partConfigurationVm.LConnectionSettings.OuterCorner
            };

            // Both L tabs share the same tab name and differ only by caption, image folder, image
            // name (Tab1 or Tab2) and bound corner settings.
            var lInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Inner-Corner-Inner-Sheating\",
                @"LConnectionTree_Tab2")
            {
                Data = partConfigurationVm.LConnectionSettings.InnerCorner
            };

            // The caption key globalCaptionLConnection is used only for the node, not for its
            // tabs.
            var captionLconnection = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            // Inner corner tab is listed before outer corner, which fixes the order the tabs
            // appear in.
            var lConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider> { lInnerCornerTab, lOuterCornerTab };
            // IsVisible is set from the host flag at creation, so on floor and roof frames the
            // node starts hidden before any VisibilityChanged event.
            var lConnectionNode = new TreeViewNodeProvider(
                                        captionLconnection,
                                        lConnectionTabs,
                                        attribute: "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : floorText + "paneling L connection.png"),
                Data = partConfigurationVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The L node is added sixth.
            this.TreeNodes.Add(lConnectionNode);

            // SingleVConnection:
            var vOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                @"LConnectionTree_Tab1")
            {
                Data = partConfigurationVm.VConnectionSettings.OuterCorner
            };

            // Like the L pair, this tab carries the same name as its sibling and is told apart by
            // folder, image name and Data.
            var vInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                @"LConnectionTree_Tab2")
            {
                Data = partConfigurationVm.VConnectionSettings.InnerCorner
            };

            // The V node caption uses the key globalCaptionVConnectionTree.
            var captionVconnection = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            var vConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider> { vInnerCornerTab, vOuterCornerTab };
            // The V node passes the same attribute string as the L node and starts with the same
            // host-based visibility.
            var vConnectionNode = new TreeViewNodeProvider(
                                        captionVconnection,
                                        vConnectionTabs,
                                        attribute: "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : floorText + "paneling V connection.png"),
                Data = partConfigurationVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The V node is added seventh.
            this.TreeNodes.Add(vConnectionNode);

            // SingleFreeConnection:
            var freeStartEndInnerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionStartEndConnection"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Start-End-Connection-Inner\",
                @"EndConnectionTree_Tab1")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.StartEndConnectionSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };

            // The caption comes from FramingLocalizationUtils with an empty second argument, while
            // the next tab's caption comes from Ac.Mui.Localization.
            var totallyFreeStartTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSingleSettingsTabSingleLayer",
                BrilaVio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFreeEndStart", ""),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\",
                @"EndConnectionTree_Tab3")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings,
            };

            // This tab binds the end-side free connection settings and uses image name Tab4 from
            // its own folder.
            var totallyFreeEndTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSingleSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionFreeEndEnd"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\",
                @"EndConnectionTree_Tab4")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings,
            };

            // The node caption key differs from the start/end tab caption key used above.
            var captionFreeConnection = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            // The tab order is start/end, then free start, then free end.
            var freeConnectionTabsSheating = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                freeStartEndInnerTab,
                totallyFreeStartTab,
                totallyFreeEndTab
            };

            // The node itself gets no IsVisible here, so it is not hidden by host type. Only its
            // start/end tab is.
            var freeConnectionNode = new TreeViewNodeProvider(
                                            captionFreeConnection,
                                            freeConnectionTabsSheating,
                                            attribute: "FConnection")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : floorText + "paneling end connection.png"),
                Data = partConfigurationVm.FreeEndConnectionSettings
            };
            // The free connection node is added eighth.
            this.TreeNodes.Add(freeConnectionNode);

            // SingleTConnection:
            var tConnectionTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionTConnection"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\T\",
                @"TConnectionTree_Tab1")
            {
                Data = partConfigurationVm.TConnectionSettings
            };

            var captionTConnection = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var tConnectionTabsSheating = new ObservableCollectionEx<ITreeViewTabProvider> { tConnectionTab };
            // The T node starts hidden on non-wall hosts unless OPEN_ALL_TREE is set, like the L
            // and V nodes.
            var tConnectionNode = new TreeViewNodeProvider(
                                        captionTConnection,
                                        tConnectionTabsSheating,
                                        attribute: "TConnection")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : floorText + "paneling T connection.png"),
                Data = partConfigurationVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The T node is added ninth.
            this.TreeNodes.Add(tConnectionNode);

            // SingleCncNailing:
            var cncNailingTabProvider = new CncNailingTab();
            cncNailingTabProvider.DisplayName = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            // The tab edits CncNailingSettings.
            cncNailingTabProvider.Data = partConfigurationVm.CncNailingSettings;
            var captionPartCncNailing = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            var sheatingCncNailingTabs = new ObservableCollectionEx<ITreeViewTabProvider> { cncNailingTabProvider };
            // The node's Data is SheatingLayoutSettings, while its only tab is bound to
            // CncNailingSettings. Visibility depends only on OPEN_ALL_TREE, and neither visibility
            // handler touches this node, so it keeps this value for the window's lifetime.
            var sheatingCncNailingNode = new TreeViewNodeProvider(
                                                        captionPartCncNailing,
                                                        sheatingCncNailingTabs,
                                                        attribute: "SheathingCncNailing")
            {
                ImageResourceName = TreeImagesBasePathPartConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "paneling layout.png"),
                Data = partConfigurationVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            // The CNC nailing node is the last one added.
            this.TreeNodes.Add(sheatingCncNailingNode);

            // Runs after every node is added, so each node's tab list is ready before the window
            // shows it.
            this.TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // The handler captures the local nodes and tabs, and these references are its only
            // link to them. isVisibleTreeOrTab is ANDed into the L, V, T and start/end visibility
            // so a later settings change cannot reveal what the host type hid.
            partConfigurationVm.VisibilityChanged += (sender, args) =>
            {
                // All visibility values in this handler come from this one settings object on the
                // event arguments. Nothing is read from the configuration itself.
                var settings = args.VisibilitySettings;

                // Single layer tabs:
                sheathingDimensions.IsVisible = settings.IsSheathingDimensionsVisible;

                // Only the layout node is switched here. Its layout and split tabs are not touched
                // by this handler.
                layoutNode.IsVisible = settings.IsSheathingLayoutVisible;

                // The division profile node follows its own flag, even though its tab shares the
                // layout settings as Data.
                divisionProfile.IsVisible = settings.IsDivisionProfileVisible;

                // The mark and opening nodes each have a single tab, so only the node visibility
                // is managed.
                markNode.IsVisible = settings.IsMarkSettingsVisible;

                openingNode.IsVisible = settings.IsOpeningVisible;

                // For example, on a FloorFrame without OPEN_ALL_TREE the flag is false, so the
                // node stays hidden whatever IsLConnectionVisible says. On a WallFrame the node
                // simply follows the setting.
                lConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsLConnectionVisible;
                // The corner tabs follow their own settings only and are not combined with the
                // host flag.
                lOuterCornerTab.IsVisible = settings.IsLConnectionOuterCornerVisible;
                lInnerCornerTab.IsVisible = settings.IsLConnectionInnerCornerVisible;

                // The V node uses the same host gating as L, and its corner tabs again follow only
                // their own settings.
                vConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsVConnectionVisible;
                vOuterCornerTab.IsVisible = settings.IsVConnectionOuterCornerVisible;
                vInnerCornerTab.IsVisible = settings.IsVConnectionInnerCornerVisible;

                // T is the third connection node gated by host type.
                tConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsTConnectionVisible;

                // The free connection node follows only IsEndConnectionVisible, so it can show on
                // floor and roof frames even when its start/end tab is forced hidden.
                freeConnectionNode.IsVisible = settings.IsEndConnectionVisible;
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible;
                // The free start and free end tabs ignore the host flag.
                totallyFreeStartTab.IsVisible = settings.IsFreeStartConnectionVisible;
                totallyFreeEndTab.IsVisible = settings.IsFreeEndConnectionVisible;
            };
        }

        /// <summary>
        /// Builds the two-layer tree for a sheathing configuration: most nodes get an inner and an
        /// outer sheathing tab, and each tab's visibility also depends on whether that layer is
        /// active.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sheathingConfigVm, bool isVisibleTreeOrTab)
        {
            // Here each settings object prepares its own display attributes, while the part tree
            // makes one call on the whole configuration.
            sheathingConfigVm.SheatingDimensionSettings.InitDisplayAttributes(false);

            // V connection display attributes are set up with true and L with false, so the two
            // connection kinds differ in what they display.
            sheathingConfigVm.LConnectionSettings.InitDisplayAttributes(false);
            sheathingConfigVm.VConnectionSettings.InitDisplayAttributes(true);

            // The T, free end, layout, mark and opening settings use the parameterless form of
            // InitDisplayAttributes.
            sheathingConfigVm.TConnectionSettings.InitDisplayAttributes();

            sheathingConfigVm.FreeEndConnectionSettings.InitDisplayAttributes();

            sheathingConfigVm.SheatingLayoutSettings.InitDisplayAttributes();

            sheathingConfigVm.SheatingMarkSettings.InitDisplayAttributes();

            sheathingConfigVm.AdditionalOpeningOffsets.InitDisplayAttributes();

            // This typed provider needs no caption or image arguments and is bound to the same
            // dimension settings as its node.
            var sheathingTabProvider = new SheatingDimensionsTabProvider
            {
                Data = sheathingConfigVm.SheatingDimensionSettings
            };

            // The prefix rule matches the part tree, but the wood file names below use "sheathing"
            // where the part tree uses "paneling".
            string floorText = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.FloorFrame)
            {
                floorText = "floor ";
            }
            if (GLOBAL_STATE.FRAME_HOST_TYPE == BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.RoofFrame)
            {
                floorText = "roof ";
            }

            // The caption key differs from the part tree's dimensions key.
            var captionSheathingDimensions = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
            var sheathingDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider> { sheathingTabProvider };
            // For example, a wood WallFrame resolves to the Resources Images Tree folder plus
            // "sheathing dimensions.png" with an empty prefix.
            var sheathingDimensions = new TreeViewNodeProvider(
                                                captionSheathingDimensions,
                                                sheathingDimensionsTabs,
                                                attribute: "SheatingDimensions")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : floorText + "sheathing dimensions.png"),
                Data = sheathingConfigVm.SheatingDimensionSettings
            };
            // Node order matches the part tree: dimensions first and CNC nailing last.
            this.TreeNodes.Add(sheathingDimensions);

            // SheathingLayout:
            var layoutInnerTabProvider = new SheatingLayoutInnerTabProvider()
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing
            };

            // The outer layout tab is listed second, so it appears after the inner tab.
            var layoutOuterTabProvider = new SheatingLayoutOuterTabProvider()
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing
            };

            var captionSheathingLayout = Ac.Mui.Localization.GetString("globalCaptionSheathingLayout");
            var sheathingLayoutTabs = new ObservableCollectionEx<ITreeViewTabProvider> { layoutInnerTabProvider, layoutOuterTabProvider };
            // The node binds the whole layout settings, while each of its tabs binds one layer.
            var layoutNode = new TreeViewNodeProvider(
                                    captionSheathingLayout,
                                    sheathingLayoutTabs,
                                    attribute: "SheathingLayout")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "sheathing layout.png"),
                Data = sheathingConfigVm.SheatingLayoutSettings
            };
            // The layout node is the second node.
            this.TreeNodes.Add(layoutNode);

            // Division profile:
            var divisionProfileInnerTabProvider = new DivisionProfileInnerTabProvider()
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing
            };

            // The outer division profile tab uses its own provider type but the layout settings'
            // OuterSheathing.
            var divisionProfileOuterTabProvider = new DivisionProfileOuterTabProvider()
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing
            };

            var captionDivisionProfile = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabs = new ObservableCollectionEx<ITreeViewTabProvider> { divisionProfileInnerTabProvider, divisionProfileOuterTabProvider };
            // For wood the image file is the prefix plus "sheathing division profile.png". For
            // steel it is SheathingLayoutTree.png.
            var divisionProfileNode = new TreeViewNodeProvider(
                                            captionDivisionProfile,
                                            divisionProfileTabs,
                                            attribute: "DivisionProfile")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "sheathing division profile.png"),
                Data = sheathingConfigVm.SheatingLayoutSettings
            };
            // The division profile node is added third.
            this.TreeNodes.Add(divisionProfileNode);
            // SheathingMark:
            var markInnerTab = new SheatingMarkInnerTabProvider();
            // The inner mark tab edits InnerSheathing of the mark settings.
            markInnerTab.Data = sheathingConfigVm.SheatingMarkSettings.InnerSheathing;

            var markOuterTab = new SheatingMarkOuterTabProvider();
            // The outer mark tab edits OuterSheathing of the same mark settings.
            markOuterTab.Data = sheathingConfigVm.SheatingMarkSettings.OuterSheathing;

            var captionSheathingMark = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var markTabsSheathing = new ObservableCollectionEx<ITreeViewTabProvider> { markInnerTab, markOuterTab };
            // The mark node binds the whole mark settings and uses the layout tree image for
            // steel.
            var markNode = new TreeViewNodeProvider(
                                    captionSheathingMark,
                                    markTabsSheathing,
                                    attribute: "SheathingMark")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "sheathing mark settings.png"),
                Data = sheathingConfigVm.SheatingMarkSettings
            };
            // The mark node is added fourth.
            this.TreeNodes.Add(markNode);

            // Opening additional offset:
            var offsetInner = new AdditionalOpeningOffsetInnerTabProvider();
            // The opening offsets also come as an inner and outer pair, bound to
            // AdditionalOpeningOffsets.
            offsetInner.Data = sheathingConfigVm.AdditionalOpeningOffsets.InnerSheathing;

            var offsetOuter = new AdditionalOpeningOffsetOutterTabProvider();
            // The outer offset tab is bound to the outer half of the same offsets object.
            offsetOuter.Data = sheathingConfigVm.AdditionalOpeningOffsets.OuterSheathing;

            var captionOpeningSheathing = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var openingTabsSheathing = new ObservableCollectionEx<ITreeViewTabProvider> { offsetInner, offsetOuter };
            // Caption key globalCaptionOpening is the same key the part tree's opening node uses.
            var openingNode = new TreeViewNodeProvider(
                                            captionOpeningSheathing,
                                            openingTabsSheathing,
                                            attribute: "Opening")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : floorText + "sheathing opening.png"),
                Data = sheathingConfigVm.AdditionalOpeningOffsets
            };
            // The opening node is added fifth.
            this.TreeNodes.Add(openingNode);

            // LConnection:
            var lOuterCornerInnerTab = new LOutterCornerInnerTabProvider();
            // The four L tabs each bind one corner-and-layer combination, named outer/inner corner
            // by inner/outer sheathing.
            lOuterCornerInnerTab.Data = sheathingConfigVm.LConnectionSettings.OuterCornerInnerSheatingSettings;

            var lOuterCornerOuterTab = new LOuterCornerOuterTabProvider();
            // This tab binds the outer corner of the outer sheathing layer.
            lOuterCornerOuterTab.Data = sheathingConfigVm.LConnectionSettings.OuterCornerOuterSheatingSettings;

            var lInnerCornerOuterTab = new LInnerCornerOuterTabProvider();
            // This tab binds the inner corner of the outer sheathing layer.
            lInnerCornerOuterTab.Data = sheathingConfigVm.LConnectionSettings.InnerCornerOuterSheatingSettings;

            var lInnerCornerInnerTab = new LInnerCornerInnerTabProvider();
            // This tab binds the inner corner of the inner sheathing layer.
            lInnerCornerInnerTab.Data = sheathingConfigVm.LConnectionSettings.InnerCornerInnerSheatingSettings;

            var captionLconnection = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            // The order here sets the tab order: inner-layer tabs first (outer corner, then inner
            // corner), then the outer-layer tabs.
            var lConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider> { lOuterCornerInnerTab, lInnerCornerInnerTab, lOuterCornerOuterTab, lInnerCornerOuterTab };
            // The node starts hidden for floor and roof hosts unless OPEN_ALL_TREE is set, the
            // same as in the part tree.
            var lConnectionNode = new TreeViewNodeProvider(
                                    captionLconnection,
                                    lConnectionTabs,
                                    attribute: "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : floorText + "sheathing L connection.png"),
                Data = sheathingConfigVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The L node is added sixth.
            this.TreeNodes.Add(lConnectionNode);

            // VConnection: 
            var vOuterCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                @"LConnectionTree_Tab1")
            {
                Data = sheathingConfigVm.VConnectionSettings.OuterCornerInnerSheatingSettings
            };
            // This tab binds the outer corner of the outer sheathing layer.
            var vOuterCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\",
                @"LConnectionTree_Tab3")
            {
                Data = sheathingConfigVm.VConnectionSettings.OuterCornerOuterSheatingSettings
            };

            // This tab binds the inner corner of the outer sheathing layer and uses image name
            // Tab4.
            var vInnerConerOuterTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\",
                @"LConnectionTree_Tab4")
            {
                Data = sheathingConfigVm.VConnectionSettings.InnerCornerOuterSheatingSettings
            };

            // This tab binds the inner corner of the inner sheathing layer and uses image name
            // Tab2.
            var vInnerCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating"),
                @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                @"LConnectionTree_Tab2")
            {
                Data = sheathingConfigVm.VConnectionSettings.InnerCornerInnerSheatingSettings
            };

            var captionVconnection = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            // The V tab order mirrors the L node: inner-layer outer corner, inner-layer inner
            // corner, outer-layer outer corner, outer-layer inner corner.
            var vConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider> { vOuterCornerInnerTab, vInnerCornerInnerTab, vOuterCornerOuterTab, vInnerConerOuterTab };
            // The V node shares the L node's attribute string and host-based starting visibility.
            var vConnectionNode = new TreeViewNodeProvider(
                                        captionVconnection,
                                        vConnectionTabs,
                                        attribute: "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : floorText + "sheathing V connection.png"),
                Data = sheathingConfigVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The V node is added seventh.
            this.TreeNodes.Add(vConnectionNode);

            // FreeConnection:
            var freeStartEndInnerTab = new FreeStartEndInner();
            // The start/end settings come as separate inner and outer sheathing objects, each with
            // its own tab.
            freeStartEndInnerTab.Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings;
            // The start/end tabs start hidden for non-wall hosts before any VisibilityChanged
            // event; the handler later applies the same host rule again.
            freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab;

            var freeStartEndOuterTab = new FreeStartEndOuter();
            // The outer start/end tab also starts hidden on non-wall hosts without OPEN_ALL_TREE.
            freeStartEndOuterTab.Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings;
            freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab;

            var totallyFreeStartTabProvider = new FreeEndStartTabProvider();
            // The free start and free end tabs have no layer split and bind single settings
            // objects.
            totallyFreeStartTabProvider.Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            var totallyFreeEndTabProvider = new FreeEndEndTabProvider();
            // The free end tab binds the end-side settings object.
            totallyFreeEndTabProvider.Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;

            var captionFreeConnection = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            // The tab order is start/end inner, start/end outer, free start, free end.
            var freeConnectionTabsSheating = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                freeStartEndInnerTab,
                freeStartEndOuterTab,
                totallyFreeStartTabProvider,
                totallyFreeEndTabProvider,
            };
            // As in the part tree, the free connection node itself is not gated by host type.
            var freeConnectionNode = new TreeViewNodeProvider(
                                            captionFreeConnection,
                                            freeConnectionTabsSheating,
                                            attribute: "FConnection")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : floorText + "sheathing end connection.png"),
                Data = sheathingConfigVm.FreeEndConnectionSettings
            };
            // The free connection node is added eighth.
            this.TreeNodes.Add(freeConnectionNode);

            // TConnection:
            var tConnectionTab = new ConnectionTabProvider();
            // The T tab edits the inner Settings object, while the node's Data is the whole
            // TConnectionSettings.
            tConnectionTab.Data = sheathingConfigVm.TConnectionSettings.Settings;

            var captionTConnection = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var tConnectionTabsSheating = new ObservableCollectionEx<ITreeViewTabProvider> { tConnectionTab };
            // The T node is gated by the host flag at creation, like L and V.
            var tConnectionNode = new TreeViewNodeProvider(
                                        captionTConnection,
                                        tConnectionTabsSheating,
                                        attribute: "TConnection")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : floorText + "sheathing T connection.png"),
                Data = sheathingConfigVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            // The T node is added ninth.
            this.TreeNodes.Add(tConnectionNode);


            //CNC Nailing:
            var cncNailingTabProvider = new CncNailingTab();
            // Only Data is set on this CncNailingTab, and its DisplayName is left as the provider
            // has it.
            cncNailingTabProvider.Data = sheathingConfigVm.CncNailingSettings;

            var captionSheathingCncNailing = Ac.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            var sheathingCncNailingTabs = new ObservableCollectionEx<ITreeViewTabProvider> { cncNailingTabProvider };
            // The node's Data is SheatingLayoutSettings while the tab binds CncNailingSettings.
            // Visibility comes from OPEN_ALL_TREE only, and the handler below does not change it.
            var sheathingCncNailingNode = new TreeViewNodeProvider(
                                                captionSheathingCncNailing,
                                                sheathingCncNailingTabs,
                                                attribute: "SheathingCncNailing")
            {
                ImageResourceName = TreeImagesBasePathSheathingConf + (GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : floorText + "sheathing layout.png"),
                Data = sheathingConfigVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            // The CNC nailing node is added last.
            this.TreeNodes.Add(sheathingCncNailingNode);

            // The vertical list items are set for every node after all nodes exist, in the same
            // order as in the part tree.
            this.TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // Tabs are shown only when both their layer (inner or outer) and their connection
            // corner kind are visible, so turning off a layer hides its tabs across every node.
            sheathingConfigVm.VisibilityChanged += (sender, args) =>
            {
                // Layer visibility comes from IsInnerSheathingVisible and IsOuterSheathingVisible
                // on the same settings object as the node flags.
                var settings = args.VisibilitySettings;

                // Sheathing dimensions:
                sheathingTabProvider.IsVisible = settings.IsSheathingDimensionsVisible;
                // Both the dimensions node and its single tab follow the same flag, whereas the
                // part tree switches only the node.
                sheathingDimensions.IsVisible = settings.IsSheathingDimensionsVisible;

                //Sheathing layout
                layoutNode.IsVisible = settings.IsSheathingLayoutVisible;
                // The layout tabs depend only on their layer. The node depends on its own layout
                // flag.
                layoutInnerTabProvider.IsVisible = settings.IsInnerSheathingVisible;
                layoutOuterTabProvider.IsVisible = settings.IsOuterSheathingVisible;

                // The division profile, mark and opening nodes follow the same pattern: a node
                // flag, plus layer flags for the inner and outer tabs.
                divisionProfileNode.IsVisible = settings.IsDivisionProfileVisible;
                divisionProfileInnerTabProvider.IsVisible = settings.IsInnerSheathingVisible;
                divisionProfileOuterTabProvider.IsVisible = settings.IsOuterSheathingVisible;

                markNode.IsVisible = settings.IsMarkSettingsVisible;
                // The mark tabs follow the inner and outer layer flags only.
                markInnerTab.IsVisible = settings.IsInnerSheathingVisible;
                markOuterTab.IsVisible = settings.IsOuterSheathingVisible;

                openingNode.IsVisible = settings.IsOpeningVisible;
                // The offset tabs follow the layer flags as well.
                offsetInner.IsVisible = settings.IsInnerSheathingVisible;
                offsetOuter.IsVisible = settings.IsOuterSheathingVisible;

                //L connection
                lConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsLConnectionVisible;
                // For example, with the inner layer visible and the L outer corner hidden, this
                // tab is hidden. With the outer layer and the outer corner both visible, the
                // outer-layer outer-corner tab is shown.
                lOuterCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsLConnectionOuterCornerVisible;
                lInnerCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsLConnectionInnerCornerVisible;
                lOuterCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsLConnectionOuterCornerVisible;
                lInnerCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsLConnectionInnerCornerVisible;

                //V connection
                vConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsVConnectionVisible;
                // The V tabs use the same layer-and-corner combination as the L tabs, but with the
                // V corner flags.
                vOuterCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsVConnectionOuterCornerVisible;
                vInnerCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsVConnectionInnerCornerVisible;
                vOuterCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsVConnectionOuterCornerVisible;
                vInnerConerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsVConnectionInnerCornerVisible;

                // Free end connection:
                freeConnectionNode.IsVisible = settings.IsEndConnectionVisible;

                // Three conditions must hold. For example, a RoofFrame without OPEN_ALL_TREE hides
                // both start/end tabs even when the start/end and layer flags are true.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible && settings.IsInnerSheathingVisible;
                freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible && settings.IsOuterSheathingVisible;

                // The free start and free end tabs follow only their own flags, not a layer flag
                // or the host flag.
                totallyFreeStartTabProvider.IsVisible = settings.IsFreeStartConnectionVisible;
                totallyFreeEndTabProvider.IsVisible = settings.IsFreeEndConnectionVisible;

                // T connection:
                tConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsTConnectionVisible;
            };
        }


        /// <summary>
        /// Runs on every property change of the configuration and once at the end of InitTabs with
        /// null arguments, so it must not rely on sender or the event args.
        /// </summary>
        private void SettingsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The outer catch stops the whole refresh silently on an error outside a single tab,
            // for example if TreeNodes or TabsProvider changes while it is being enumerated.
            try
            {
                // Every node and tab is visited, hidden ones included, since IsVisible is not
                // checked.
                foreach (TreeViewNodeProvider nodeProvider in TreeNodes)
                {
                    // The method is looked up by name again for every tab on every property
                    // change. If a tab class had several public overloads named RefreshTabImages,
                    // GetMethod would throw an ambiguity error, which the inner catch swallows for
                    // that tab.
                    foreach (ITreeViewTabProvider tabProvider in nodeProvider.TabsProvider)
                    {
                        // The inner catch keeps one failing tab from stopping the refresh of the
                        // tabs after it; the outer catch covers failures while enumerating the
                        // nodes and their tabs.
                        try
                        {
                            // Tab providers share no interface for refreshing images, so the
                            // method is found by name at run time; tabs without a public
                            // RefreshTabImages are skipped. Renaming that method on a tab class
                            // silently stops its images from refreshing.
                            MethodInfo refreshMethod = tabProvider.GetType().GetMethod("RefreshTabImages");
                            // The configuration type check below gives the same result for every
                            // tab, because EffectiveConfigurationVm never changes after
                            // construction.
                            if (refreshMethod != null)
                            {
                                // Only part and sheathing configurations are passed to
                                // RefreshTabImages; any other T leaves tab images as they are,
                                // even when the method exists.
                                if (EffectiveConfigurationVm is PartConfigurationVM || EffectiveConfigurationVm is SheathingConfigurationVM)
                                {
                                    // The whole configuration is passed as the single argument, so
                                    // every RefreshTabImages must take one parameter that accepts
                                    // this object. A different signature makes Invoke throw, and
                                    // that failure is swallowed for that tab only.
                                    refreshMethod.Invoke(tabProvider, new object[] { EffectiveConfigurationVm });
                                }
                            }
                        }
                        catch
                        {
                        }

                    }


                }
            }
            catch
            {
            }
        }
    }
}
