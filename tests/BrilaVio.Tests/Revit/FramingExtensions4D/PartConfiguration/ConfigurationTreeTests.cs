/*
 * Builds PartOrSheathingConfigurationTreeWindowVM over a part or a sheathing configuration and
 * checks the tree it gives. It checks the fixed order of the ten nodes, the image paths picked by
 * host and material, which nodes start hidden, and that each node and tab holds the
 * configuration's own settings objects. SetTool writes the global host, material and open-all-tree
 * values before the view model is built, because the tree built depends on them. Later tests
 * change visibility flags on a built tree, pass no configuration, or null one settings object to
 * see how far the build gets.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.Revit.FramingExtensions4D;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D.PartConfiguration
{
    /// <summary>
    /// The part and sheathing settings trees built from a configuration. GLOBAL_STATE and
    /// GLOBAL_SETTINGS are process-wide, so these tests run in the AppDomain collection and reset them.
    /// </summary>
    [Collection("AppDomain")]
    public class ConfigurationTreeTests : IDisposable
    {
        /// <summary>
        /// Every image path asserted is this pack URI prefix followed by a folder path written with
        /// backslashes.
        /// </summary>
        private const string PartConfigurationResources = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

        /// <summary>
        /// xUnit disposes each test's instance after that test, so the next test starts from a wall
        /// frame, wood and a closed tree. The tests that skip SetTool check wall results.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        private static void SetTool(FrameHostType host, bool steel, bool openAllTree)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL_TYPE = steel ? StructuralMaterialType.Steel : StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;
        }

        /// <summary>
        /// Gives the attributes of the hidden nodes in tree order, joined with commas; an empty
        /// string means every node is visible. Two hidden nodes with the same attribute both
        /// appear.
        /// </summary>
        private static string Hidden(TreeWindowVM vm)
        {
            return string.Join(",", vm.TreeNodes.Where(x => !x.IsVisible).Select(x => x.Attribute));
        }

        /// <summary>
        /// Folders follow host and material: a wall uses Images or ImagesM, and a floor or roof
        /// uses ImagesFloorWood or ImagesFloorMetal. A wall hides one node and a floor or roof
        /// hides four, two of which share the attribute LOutterCornerInner; open-all-tree hides
        /// none, even on a roof.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.WallFrame, false, false, @"NonSheathingParts\Images\Tree\paneling dimensions.png", "SheathingCncNailing")]
        [InlineData(FrameHostType.WallFrame, true, false, @"NonSheathingParts\ImagesM\Tree\SheathingDimensionsTree.png", "SheathingCncNailing")]
        [InlineData(FrameHostType.FloorFrame, false, false, @"NonSheathingParts\ImagesFloorWood\Tree\floor paneling dimensions.png", "LOutterCornerInner,LOutterCornerInner,TConnection,SheathingCncNailing")]
        [InlineData(FrameHostType.RoofFrame, true, false, @"NonSheathingParts\ImagesFloorMetal\Tree\SheathingDimensionsTree.png", "LOutterCornerInner,LOutterCornerInner,TConnection,SheathingCncNailing")]
        [InlineData(FrameHostType.RoofFrame, false, true, @"NonSheathingParts\ImagesFloorWood\Tree\roof paneling dimensions.png", "")]
        public void PartTree_BuildsNodesForHostAndTool(FrameHostType host, bool steel, bool openAllTree, string firstImage, string hidden)
        {
            SetTool(host, steel, openAllTree);
            var cfg = new PartConfigurationVM();

            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(cfg);

            Assert.Equal(
                new[] { "Part Dimensions", "Part Layout", "Division Profile", "Sheathing Mark", "Opening", "L Connection", "V Connection", "Free End Connection", "T Connection", "Part CNC Nailing" },
                vm.TreeNodes.Select(x => x.DisplayName));
            Assert.Equal(PartConfigurationResources + firstImage, vm.TreeNodes[0].ImageResourceName);
            Assert.Equal(hidden, Hidden(vm));
            // For every node, the vertical list is the tab list object itself.
            Assert.All(vm.TreeNodes, x => Assert.Same(x.TabsProvider, x.VerticalListViewItems));

            // The free-end node keeps its start/end tab only where connections show.
            var endNode = vm.TreeNodes[7];
            Assert.Same(cfg.FreeEndConnectionSettings, endNode.Data);
            // This is true for both wall rows and for the roof row with open-all-tree, and false
            // for the floor row and the closed roof row.
            Assert.Equal(host == FrameHostType.WallFrame || openAllTree, endNode.TabsProvider[0].IsVisible);
            // The free-end tab keeps the wall-tree image whatever the host or material.
            Assert.Equal(PartConfigurationResources + @"NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\EndConnectionTree_Tab3_2D.png", endNode.TabsProvider[1].TabInnerImage);
            Assert.Same(cfg.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings, endNode.TabsProvider[2].Data);
        }

        [Fact]
        public void PartTree_LayoutAndConnectionTabs_EditTheirSettings()
        {
            var cfg = new PartConfigurationVM();

            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(cfg);

            // The layout node gets a split tab with an empty split setting created for it.
            var layout = vm.TreeNodes[1];
            Assert.Equal("SheathingLayoutTabSingleLayer", layout.TabsProvider[0].TAG);
            Assert.Same(cfg.SplitSettings, layout.TabsProvider[1].Data);
            Assert.NotNull(cfg.SplitSettings.SplitS);

            // L connection: inner corner first, then outer corner.
            var lConnection = vm.TreeNodes[5];
            Assert.Equal(new[] { "Inner Corner", "Outer Corner" }, lConnection.TabsProvider.Select(x => x.DisplayName));
            Assert.Same(cfg.LConnectionSettings.InnerCorner, lConnection.TabsProvider[0].Data);
            Assert.Same(cfg.LConnectionSettings.OuterCorner, lConnection.TabsProvider[1].Data);
            Assert.Equal(PartConfigurationResources + @"NonSheathingParts\Images\Tabs\L\Outer-Corner-Inner-Sheating\LConnectionTree_Tab1.png", lConnection.TabsProvider[1].TabOutterImage);

            // The CNC node holds the layout settings as its own data, while its one tab edits the
            // CNC nailing settings.
            var cnc = vm.TreeNodes[9].TabsProvider[0];
            Assert.Equal("CncNailingTab", cnc.TAG);
            Assert.Equal("Part CNC Nailing", cnc.DisplayName);
            Assert.Same(cfg.CncNailingSettings, cnc.Data);
            Assert.Same(cfg.SheatingLayoutSettings, vm.TreeNodes[9].Data);
        }

        /// <summary>
        /// Sheathing images sit directly under the resource prefix, without the NonSheathingParts
        /// folder the part tree uses; the hidden lists match the part tree's for the same host.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.WallFrame, false, @"Images\Tree\sheathing dimensions.png", "SheathingCncNailing")]
        [InlineData(FrameHostType.FloorFrame, true, @"ImagesFloorMetal\Tree\SheathingDimensionsTree.png", "LOutterCornerInner,LOutterCornerInner,TConnection,SheathingCncNailing")]
        [InlineData(FrameHostType.FloorFrame, false, @"ImagesFloorWood\Tree\floor sheathing dimensions.png", "LOutterCornerInner,LOutterCornerInner,TConnection,SheathingCncNailing")]
        public void SheathingTree_BuildsInnerAndOuterLayerTabs(FrameHostType host, bool steel, string firstImage, string hidden)
        {
            SetTool(host, steel, false);
            var cfg = new SheathingConfigurationVM();

            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(cfg);

            Assert.Equal(
                new[] { "Sheathing Dimensions", "Sheathing Layout", "Division Profile", "Sheathing Mark", "Opening", "L Connection", "V Connection", "Free End Connection", "T Connection", "Sheathing CNC Nailing" },
                vm.TreeNodes.Select(x => x.DisplayName));
            Assert.Equal(PartConfigurationResources + firstImage, vm.TreeNodes[0].ImageResourceName);
            Assert.Equal(hidden, Hidden(vm));

            // Layout, division profile, mark and opening: an inner then an outer sheathing tab.
            var layered = new[] { cfg.SheatingLayoutSettings, cfg.SheatingLayoutSettings, cfg.SheatingMarkSettings, cfg.AdditionalOpeningOffsets };
            // This covers nodes 1 to 4; layout and division profile both read
            // SheatingLayoutSettings, so that object appears twice in the array.
            for (int i = 0; i < 4; i++)
            {
                var node = vm.TreeNodes[i + 1];
                Assert.Equal(new[] { "Inner Sheathing", "Outer Sheathing" }, node.TabsProvider.Select(x => x.DisplayName));
                Assert.Same(layered[i].InnerSheathing, node.TabsProvider[0].Data);
                Assert.Same(layered[i].OuterSheathing, node.TabsProvider[1].Data);
            }
            // The outer-sheathing layout tab's inner image comes from the wall Images folder in
            // every row, including the floor rows.
            Assert.Equal(PartConfigurationResources + @"Images\Tabs\SheathingLayout\Sheathing_LayoutTree_Tab2_2D.png", vm.TreeNodes[1].TabsProvider[1].TabInnerImage);

            // L corners: outer-inner, inner-inner, outer-outer, inner-outer.
            var lConnection = vm.TreeNodes[5];
            var lSettings = cfg.LConnectionSettings;
            Assert.Equal(new object[] { lSettings.OuterCornerInnerSheatingSettings, lSettings.InnerCornerInnerSheatingSettings, lSettings.OuterCornerOuterSheatingSettings, lSettings.InnerCornerOuterSheatingSettings }, lConnection.TabsProvider.Select(x => x.Data));
            Assert.Equal(
                new[] { @"L\Outer-Corner-Inner-Sheating\LConnectionTree_Tab1", @"L\Inner-Corner-Inner-Sheating\LConnectionTree_Tab2", @"L\Outer-Corner-Outer-Sheating\LConnectionTree_Tab3", @"L\Inner-Corner-Outer-Sheating\LConnectionTree_Tab4" }
                    .Select(x => PartConfigurationResources + @"Images\Tabs\" + x + "_2D.png"),
                lConnection.TabsProvider.Select(x => x.TabInnerImage));

            // End connection: start/end tabs hidden off walls, free start and free end always shown.
            var end = vm.TreeNodes[7];
            Assert.Equal(new[] { host == FrameHostType.WallFrame, host == FrameHostType.WallFrame, true, true }, end.TabsProvider.Select(x => x.IsVisible));
            Assert.Equal("Free Start", end.TabsProvider[2].DisplayName);
            Assert.Same(cfg.TConnectionSettings.Settings, vm.TreeNodes[8].TabsProvider[0].Data);
            Assert.Equal("Sheathing Dimensions", vm.TreeNodes[0].TabsProvider[0].DisplayName);
        }

        [Fact]
        public void PartVisibilityChanged_ShowsAndHidesTheNamedNodesAndTabs()
        {
            // With a floor host, the L node and the end node's first tab start hidden and stay
            // hidden below.
            SetTool(FrameHostType.FloorFrame, false, false);
            var cfg = new PartConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(cfg);

            // Setting flags on the configuration's existing VisibilitySettings object updates the
            // built tree at once, without a rebuild.
            cfg.VisibilitySettings.IsOpeningVisible = false;
            cfg.VisibilitySettings.IsLConnectionInnerCornerVisible = false;

            Assert.False(vm.TreeNodes[4].IsVisible);
            Assert.False(vm.TreeNodes[5].TabsProvider[0].IsVisible);
            Assert.True(vm.TreeNodes[5].TabsProvider[1].IsVisible);
            // The floor host keeps the L node and the start/end tab hidden whatever the flags say.
            Assert.False(vm.TreeNodes[5].IsVisible);
            Assert.False(vm.TreeNodes[7].TabsProvider[0].IsVisible);

            // Swapping in a new flags object also reaches the tree. Opening and the inner corner
            // come back because they are on in a fresh object, and the end connection node goes
            // off.
            cfg.VisibilitySettings = new ConfigurationVisibilitySettings { IsEndConnectionVisible = false };

            Assert.True(vm.TreeNodes[4].IsVisible);
            Assert.True(vm.TreeNodes[5].TabsProvider[0].IsVisible);
            Assert.False(vm.TreeNodes[7].IsVisible);
        }

        [Fact]
        public void SheathingVisibilityChanged_HidesTheTabsOfASwitchedOffLayer()
        {
            // No SetTool is called, so this is a wall tree, where only the CNC nailing node starts
            // hidden.
            var cfg = new SheathingConfigurationVM();
            var vm = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(cfg);

            cfg.VisibilitySettings.IsInnerSheathingVisible = false;
            cfg.VisibilitySettings.IsVConnectionOuterCornerVisible = false;
            cfg.VisibilitySettings.IsTConnectionVisible = false;

            // With inner sheathing off, the layout node keeps only its outer tab.
            Assert.Equal(new[] { false, true }, vm.TreeNodes[1].TabsProvider.Select(x => x.IsVisible));
            // In the V connection node, only the last of the four tabs stays visible with the
            // inner-sheathing and outer-corner flags both off.
            Assert.Equal(new[] { false, false, false, true }, vm.TreeNodes[6].TabsProvider.Select(x => x.IsVisible));
            Assert.Equal(new[] { false, true, true, true }, vm.TreeNodes[7].TabsProvider.Select(x => x.IsVisible));
            // Switching a layer off hides tabs, not nodes. The T flag hides the T node, which
            // joins the CNC node that a wall already hides.
            Assert.Equal("TConnection,SheathingCncNailing", Hidden(vm));
        }

        [Fact]
        public void NullConfiguration_GivesAnEmptyTree()
        {
            // Both a null configuration and the parameterless constructor give an empty node list
            // rather than throwing.
            Assert.Empty(new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(null).TreeNodes);
            Assert.Empty(new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>().TreeNodes);
        }

        [Fact]
        public void BuildFailure_IsLoggedAndLeavesTheNodesBuiltBeforeIt()
        {
            // A null SplitSettings makes the build fail at the layout node. The constructor does
            // not throw and keeps only the dimensions node made before the failure.
            var cfg = new PartConfigurationVM { SplitSettings = null };

            var vm = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(cfg);

            Assert.Equal(new[] { "SheatingDimensions" }, vm.TreeNodes.Select(x => x.Attribute));
        }
    }
}
