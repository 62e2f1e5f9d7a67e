/*
 * Builds the Smart Assemblies settings tree from a settings view model and checks node captions,
 * tab order and tab pictures. The window view model keeps the settings object it was given, and
 * the tests change that object after construction and read the images again, so the pictures must
 * follow those changes without a rebuild. Tabs are looked up by tag across all nodes through one
 * helper.
 */
using System.Linq;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrilaVio.Revit.FramingExtensions4D.Forms;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D
{
    /// <summary>
    /// The Smart Assemblies settings tree and its tab pictures. The tab captions read the string
    /// table, whose language is process-wide, so these run in the AppDomain collection.
    /// </summary>
    [Collection("AppDomain")]
    public class SmartAssembliesTreeWindowVMTests
    {
        /// <summary>
        /// Pack URI root for tree and side images; inner tab images are compared against the
        /// relative path below instead.
        /// </summary>
        private const string SmartAssembliesImages = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\";
        private const string TabImages = @"..\Resources\Images\SM\Tabs\";

        /// <summary>
        /// Flattens the tabs of every node; Single throws if the tag is absent or occurs twice, so
        /// each lookup also checks that tags are unique across the tree.
        /// </summary>
        private static ITreeViewTabProvider Tab(SmartAssembliesTreeWindowVM vm, string tag)
        {
            return vm.TreeNodes.SelectMany(x => x.TabsProvider).Single(x => x.TAG == tag);
        }

        [Fact]
        public void Constructor_BuildsFourNodes()
        {
            var vm = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM());

            // Joined with a separator so the node order is checked as well as the captions.
            Assert.Equal("Main Element Geometry|Smart Dimensions|Dimensioning Priority & Notes|Note Positioning",
                string.Join("|", vm.TreeNodes.Select(x => x.DisplayName)));
            Assert.Equal(SmartAssembliesImages + @"Tree\NotePositioning.png", vm.TreeNodes[3].ImageResourceName);
            // The first node's tab tags in their display order.
            Assert.Equal("CommonDimensioningInView,DimensioningRules,NonStandartCuts,StandartCuts,Openings,MESlitOnEquality",
                string.Join(",", vm.TreeNodes[0].TabsProvider.Select(x => x.TAG)));
            Assert.Equal("Smart Dimensions", Tab(vm, "SmartDimensioningTabTemplate").DisplayName);
        }

        [Fact]
        public void TabImages_FollowTheSettingsAndTheirChanges()
        {
            // Default settings with only the positioning rule set, so the first asserts show the
            // starting picture of each tab.
            var sas = new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.NoRule };
            var vm = new SmartAssembliesTreeWindowVM(sas);

            Assert.Equal(TabImages + "DimensioningRulesNS.png", Tab(vm, "DimensioningRules").TabInnerImage);
            Assert.Equal(TabImages + "OpeningsNSDC.png", Tab(vm, "Openings").TabInnerImage);
            Assert.Equal(TabImages + "CommonDimensioningF.png", Tab(vm, "CommonDimensioningInView").TabInnerImage);
            Assert.Equal(SmartAssembliesImages + @"TabSide\DimensionPrioritySide.png", Tab(vm, "DimensioningPriority").TabOutterImage);

            // Several settings change at once and the asserts after them read the new pictures,
            // with no call into the window view model in between.
            sas.PositioningRule = DimensionPositioningRules.HorizontalAndVertical;
            sas.JoinStandartCuts = true;
            sas.JoinStandartAndNonStandartCuts = true;
            sas.CutIsOpeningIfBiggerThen = 5;
            sas.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            sas.MainElementPriorities.Priorities[2].IsSelected = true;
            sas.DimesnionPrioritys.Priority.Find(x => x.Item == DimensionableItemType.HostedSteelElements).IsSelected = true;

            Assert.Equal(TabImages + "StandartCutsTLJALL.png", Tab(vm, "StandartCuts").TabInnerImage);
            Assert.Equal(TabImages + "OpeningsTLDO.png", Tab(vm, "Openings").TabInnerImage);
            Assert.Equal(TabImages + "JointDimensionsJ.png", Tab(vm, "MESlitOnEquality").TabInnerImage);
            Assert.Equal(TabImages + "CommonDimensioningFB.png", Tab(vm, "CommonDimensioningInView").TabInnerImage);
            Assert.Equal(SmartAssembliesImages + @"TabSide\DimensionPrioritySideHE.png", Tab(vm, "DimensioningPriority").TabOutterImage);

            // Selecting a second priority item changes the side picture again, so it depends on
            // the whole selection after each change.
            sas.DimesnionPrioritys.Priority.Find(x => x.Item == DimensionableItemType.Openings).IsSelected = true;
            Assert.Equal(SmartAssembliesImages + @"TabSide\DimensionPrioritySideOO.png", Tab(vm, "DimensioningPriority").TabOutterImage);

            var notes = sas.DimesnionPrioritys.NotePositioningSettings;
            notes.NoteUnderlineTop = true;
            notes.NoteUnderlineRight = true;
            notes.JoinDimensionCorners = true;
            Assert.Equal(TabImages + "NotePositioningC.png", Tab(vm, "NotesPositioning").TabInnerImage);
            // The name changes once more here, although the top and right flags were set before.
            notes.PutNoteUnderlines = true;
            Assert.Equal(TabImages + "NotePositioningTRC.png", Tab(vm, "NotesPositioning").TabInnerImage);
        }

        [Fact]
        public void VisibilityChange_RefreshesTabsAndRunsItsOwnHandler()
        {
            var sas = new SmartAssembliesSettingsVM();
            var vm = new SmartAssembliesTreeWindowVM(sas);
            // Inserting a selected item into the list leaves the side picture as it was, as the
            // next assert shows.
            sas.DimesnionPrioritys.Priority.Insert(0, new PriorityItemOnOff<DimensionableItemType>(DimensionableItemType.Rebar, true));
            Assert.Equal(SmartAssembliesImages + @"TabSide\DimensionPrioritySide.png", Tab(vm, "DimensioningPriority").TabOutterImage);

            // Changing the main-element visibility is what makes the tabs refresh and pick up the
            // inserted item.
            sas.VisibilityMainElement.ShowMainElement = false;

            // IsModified turning true shows the change also reached the visibility object's own
            // handling.
            Assert.True(sas.VisibilityMainElement.IsModified);
            Assert.Equal(SmartAssembliesImages + @"TabSide\DimensionPrioritySideRB.png", Tab(vm, "DimensioningPriority").TabOutterImage);
        }
    }
}
