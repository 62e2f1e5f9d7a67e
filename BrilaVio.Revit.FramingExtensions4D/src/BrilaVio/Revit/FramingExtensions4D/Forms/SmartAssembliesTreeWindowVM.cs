/*
 * Builds the navigation tree of a smart assembly settings window and keeps each tab's image in
 * step with the settings. The view model's constructor attaches its SettingsChangeed handler to
 * change events of the settings object and several of its parts. InitTreeNodes then creates four
 * nodes of tab providers and runs an initial refresh. Each refresh walks every tab of every node
 * and, through reflection, calls a public RefreshTabImages method when the tab type has one,
 * passing the current settings. The providers rebuild an image file name by appending short suffix
 * codes for the options that are set.
 */
using Autodesk.Revit.DB;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using BrilaVio.Wpf.Extensions.ObservableCollections;
using Prism.Events;
using System.ComponentModel;
using System.Text;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms
{
    #region Settings
    /// <summary>
    /// Receives the settings view model through its constructor and owns the tree nodes built from
    /// it; the base class keeps the same object as Settings.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : BrilaVio.CommonControls.UI.TreeConfiguration.Classes.TreeWindowVM
    {

        public Document ProjectDocument { get; set; }


        /// <summary>
        /// Replacing this value does not move the event subscriptions made in the constructor,
        /// which stay on the first object, while refreshes pass whatever SAS holds at that moment.
        /// </summary>
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }

        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
      
        /// <summary>
        /// The order matters: the event aggregator is handed to the settings first, then the
        /// handlers are attached, and InitTreeNodes runs last because its final refresh reads SAS.
        /// A null sas throws when the aggregator is assigned; eventAggregator may be null and is
        /// stored as is.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator=null):base(sas)
        {
            sas.EventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;

            // If MainElementPriorities or its Priorities list cannot be reached, the exception is
            // swallowed and only this subscription is skipped; the lines after it have no such
            // guard, so a null part there ends construction with an exception.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }
            // The visibility object's own handler is attached before this view model's, and
            // multicast events run handlers in the order added, so its own reaction to a change
            // finishes before the tab images are rebuilt.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Subscribes only the priority items present now; items added to the list later do not
            // trigger a refresh through this line.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;



            InitTreeNodes();


        }

        /// <summary>
        /// Creates the four top-level nodes in this order: Main Element Geometry with six tabs,
        /// then Smart Dimensions, Dimensioning Priority &amp; Notes and Note Positioning with one
        /// tab each. Each node gets a caption, its tab collection, a tag and an image pack URI.
        /// TreeNodes is not cleared first, so a second call would add the nodes again.
        /// </summary>
        void InitTreeNodes()
        {
            CommonDimensioningInViewTabProvider common = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider dimentioningRules = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider nsCuts = new NonStandartCutsTabProvider();
            StandartCutsTabProvider cuts = new StandartCutsTabProvider();
            OpeningsTabProvider openings = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider meSplitOnEquality = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider smartDimensioning = new SmartDimensioningTabProvider();


            #region Tree Nodes Definition and filling
            string mainTabName = "Main Element Geometry";
            // The order of this initializer is the order in which the tabs are stored in the node.
            ObservableCollectionEx<ITreeViewTabProvider> mainTabGeometry = new ObservableCollectionEx<ITreeViewTabProvider>()
            { common, dimentioningRules, nsCuts, cuts, openings, meSplitOnEquality };
            TreeViewNodeProvider mainTree = new TreeViewNodeProvider(mainTabName, mainTabGeometry, "MainElementGeometry")
            {
                ImageResourceName = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png"
            };
            string smartTabName = "Smart Dimensions";
            ObservableCollectionEx<ITreeViewTabProvider> smartTabDimensions = new ObservableCollectionEx<ITreeViewTabProvider>() { smartDimensioning };
            TreeViewNodeProvider smartTree = new TreeViewNodeProvider(smartTabName, smartTabDimensions, "SmartDimensions")
            {
                ImageResourceName = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png"
            };
            TreeNodes.Add(mainTree);
            TreeNodes.Add(smartTree);


            DimensionPriorityTabProvider dimPriority = new DimensionPriorityTabProvider();
            string dimProorityName = "Dimensioning Priority & Notes";
            ObservableCollectionEx<ITreeViewTabProvider> dimProorityTab = new ObservableCollectionEx<ITreeViewTabProvider>() { dimPriority };
            TreeViewNodeProvider dimPriorityTree = new TreeViewNodeProvider(dimProorityName, dimProorityTab, "DimPriority")
            {
                ImageResourceName = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png"
            };
            TreeNodes.Add(dimPriorityTree);


            NotePositioningTabProvider notePosition = new NotePositioningTabProvider();
            string notePositionName = "Note Positioning";


            ObservableCollectionEx<ITreeViewTabProvider> notePositionTab = new ObservableCollectionEx<ITreeViewTabProvider>() { notePosition };
            // This node uses the same DimPriority tag as the previous node.
            TreeViewNodeProvider notePositionTree = new TreeViewNodeProvider(notePositionName, notePositionTab, "DimPriority")
            {
                ImageResourceName = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png"
            };
            TreeNodes.Add(notePositionTree);
            #endregion
            // Runs one refresh with null arguments, which the handler never reads, so every tab
            // image matches the settings before the first change event arrives.
            SettingsChangeed(null, null);
        }


        /// <summary>
        /// Works for any tab type without a shared interface. GetMethod looks up a public method
        /// named RefreshTabImages, the null-conditional call skips tabs that have none, and Invoke
        /// passes SAS as the only argument. A type with several public overloads of that name makes
        /// GetMethod throw an ambiguity exception, which is caught like any other.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider node in TreeNodes)
                {
                    foreach (ITreeViewTabProvider tab in node.TabsProvider)
                    {
                        // An exception from one tab, including one thrown inside RefreshTabImages
                        // and wrapped by Invoke, is swallowed here so the remaining tabs are still
                        // refreshed; the outer catch covers failures while walking the
                        // collections.
                        try
                        {
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Provides the tab under the Dimensioning Priority &amp; Notes node; unlike the other
    /// providers, its refresh changes the side image rather than the inner image.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            // Of these providers, only this one and SmartDimensioningTabProvider set an inner
            // image at construction; the rest get theirs from the first refresh run by
            // InitTreeNodes.
            TabInnerImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }

        /// <summary>
        /// Takes the first priority item with IsSelected and appends its two-letter code to the
        /// side image name; with Openings selected the result ends in
        /// TabSide/DimensionPrioritySideOO.png. If no item is selected, the type is missing from
        /// the switch or the lookup throws, the name stays DimensionPrioritySide, the same image
        /// the constructor sets.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensionPrioritySide";
                try
                {
                    PriorityItemOnOff<DimensionableItemType> selectedPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (selectedPriority != null)
                    {
                        switch (selectedPriority.Item)
                        {
                            case DimensionableItemType.HostedElements: imageName += "HE"; break;
                            case DimensionableItemType.Openings: imageName += "OO"; break;
                            case DimensionableItemType.HostedMasses: imageName += "WS"; break;
                            // Hosted steel elements share the HE image with hosted elements.
                            case DimensionableItemType.HostedSteelElements: imageName += "HE"; break;
                            case DimensionableItemType.ClosedLoopHoles: imageName += "HH"; break;
                            case DimensionableItemType.TotalDimenison: imageName += "TD"; break;
                            case DimensionableItemType.CutOpeningByDepth: imageName += "SC"; break;
                            case DimensionableItemType.CutOpeningNonStandart: imageName += "NC"; break;
                            case DimensionableItemType.CutHole: imageName += "PC"; break;
                            case DimensionableItemType.Rebar: imageName += "RB"; break;
                        }
                    }
                }
                catch { }
                this.TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\" + imageName + ".png";
            }
            catch { }
        }
    }

    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";
        }

        /// <summary>
        /// T, B, L and R are added in that fixed order and only when PutNoteUnderlines is on, while
        /// C for joined corners is added either way. Underlines on with top and left set and
        /// corners joined gives NotePositioningTLC.png; everything off gives NotePositioning.png.
        /// The path is relative, not a pack URI. If reading the settings throws, TabInnerImage is
        /// left unchanged.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

            try
            {
                string tabName = "NotePositioning";
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) { tabName += "T"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) { tabName += "B"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) { tabName += "L"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) { tabName += "R"; }

                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners) { tabName += "C"; }
                tabName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabName;
            }
            catch { }
        }
    }


    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";

        public OpeningsSettings()
        {
            
        }
    }

    
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
        }


        /// <summary>
        /// Appends F, S and B in that order for each of Front, Side and Back that returns true, so
        /// front and back alone give CommonDimensioningFB.png and none gives
        /// CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

            try
            {
                string imageName = @"CommonDimensioning";
                if (settings.MainElementPriorities.Front())
                {
                    imageName += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    imageName += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    imageName += "B";
                }

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch { }
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {

        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";
        }

        /// <summary>
        /// Adds TL for HorizontalAndVertical and NS for NoRule; any other rule leaves the plain
        /// DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensioningRules";

                if (settings.PositioningRule == DimensionPositioningRules.HorizontalAndVertical)
                {
                    imageName += "TL";
                }
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    imageName += "NS";
                }
                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch { }
        }
    }

    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";
        }


        /// <summary>
        /// The rule suffix comes first, then J when JoinNonStandartCuts is set, so
        /// HorizontalAndVertical with joining gives NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

            try
            {
                string nsc = "NonStandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.HorizontalAndVertical)
                {
                    nsc += "TL";
                }
                else
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    nsc += "NS";
                }
                if (settings.JoinNonStandartCuts)
                {
                    nsc += "J";
                }
                nsc += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + nsc;
            }
            catch { }
        }
    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {


        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
        }


        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string sc = "StandartCuts";

                if (settings.PositioningRule == DimensionPositioningRules.HorizontalAndVertical)
                {
                    sc += "TL";
                }
                else
if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    sc += "NS";
                }
                // JALL takes precedence, so JoinStandartCuts is read only when
                // JoinStandartAndNonStandartCuts is off; NoRule with both flags set gives
                // StandartCutsNSJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    sc += "JALL";
                }
                else if (settings.JoinStandartCuts)
                {
                    sc += "J";
                }

                sc += ".png";
                
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + sc;
            }
            catch { }
        }
    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {


        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        }

        /// <summary>
        /// Builds the name from up to three parts in order: the rule suffix, J for joined openings,
        /// and always one of DO or DC.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "Openings";

                if (settings.PositioningRule == DimensionPositioningRules.HorizontalAndVertical)
                {
                    imageName += "TL";
                }
                else
if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    imageName += "NS";
                }

                if (settings.JoinOpeningsInOneLine)
                {
                    imageName += "J";
                }


                // The comparison is strict: a value of 5 adds DO, while 4 or less adds DC, so
                // HorizontalAndVertical with joining on and a value of 5 gives OpeningsTLJDO.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    imageName += "DO";
                }
                else
                {
                    imageName += "DC";
                }

                imageName += ".png";

                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch { }
        }
    }
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
        }

        /// <summary>
        /// Only one option matters here: JointDimensionsJ.png when SplitDimensionsOnEquality is on,
        /// JointDimensions.png otherwise.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

            try
            {

                string imageName = @"JointDimensions";

                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    imageName += "J";
                }
                imageName += ".png";


                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;
            }
            catch { }
        }
    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        /// <summary>
        /// Both images are set only here; the refresh method below is empty, so settings changes
        /// never alter them. The caption comes from a localized string lookup.
        /// </summary>
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            DisplayName = Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            TabInnerImage = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }
    }



    #endregion
}
