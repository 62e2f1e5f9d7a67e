/*
 * Checks the framing settings tree's node descriptors: captions, tree and preview images and
 * visibility per host type, material and builder, the naming of tabs by stud type, and how
 * descriptors are pushed onto tab collections. Several results read the process-wide GLOBAL_STATE
 * and GLOBAL_SETTINGS values, which the tests set before building a descriptor and Dispose
 * restores after each test. Resource images are full pack paths while preview images are bare
 * names, as the asserts show.
 */
using System;
using Autodesk.Revit.DB.Structure;
using BrilaVio.Revit.FramingExtensions4D;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;
using BrilaVio.Revit.FramingExtensions4D.Forms;
using BrilaVio.Revit.FramingExtensions4D.Forms.RP;
using BrilaVio.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D
{
    /// <summary>
    /// The framing settings tree's node descriptors. GLOBAL_STATE and GLOBAL_SETTINGS are
    /// process-wide, so these tests run in the AppDomain collection and reset them.
    /// </summary>
    [Collection("AppDomain")]
    public class TreeNodesInfoVMTests : IDisposable
    {
        /// <summary>
        /// Pack URI root of the tree images; host-specific images sit in FloorFrame and RoofFrame
        /// subfolders below Tree.
        /// </summary>
        private const string PackHeader = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\";

        public void Dispose()
        {
            // Restores the wall, wood and closed-tree state the other tests assume at their start.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void Nodes_FollowHostAndMaterial()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal("Wall Framing", wall.WallFraming.DisplayName);
            Assert.Equal("Common Settings", wall.CommonSettings.DisplayName);
            Assert.Equal("Free End Connection", wall.FConnection.DisplayName);
            Assert.Equal(PackHeader + @"Tree\Noging.png", wall.Nogging.ResourceImage);
            // For wall and wood the second nogging node previews as Bridging while the first keeps
            // the nogging tree image.
            Assert.Equal("Bridging", wall.Nogging2.PreviewResourceImage);
            Assert.True(wall.DoorFraming.IsVisible);

            // Steel turns the first nogging node into bridging for both its tree image and its
            // preview.
            var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal(PackHeader + @"Tree\Bridging.png", steel.Nogging.ResourceImage);
            Assert.Equal("Bridging", steel.Nogging.PreviewResourceImage);

            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Assert.Equal(FrameHostType.FloorFrame, floor.HostType);
            Assert.Equal("Ridge Joist", floor.Ridge.DisplayName);
            Assert.Equal(PackHeader + @"Tree\FloorFrame\Noging.png", floor.Nogging.ResourceImage);
            Assert.Equal("FloorNogging", floor.Nogging.PreviewResourceImage);
            Assert.Equal("Bridging", floor.Nogging2.PreviewResourceImage);
            // Door framing and the L connection are hidden for floors, while the wall descriptor
            // showed doors.
            Assert.False(floor.DoorFraming.IsVisible);
            Assert.False(floor.LConnection.IsVisible);

            // Both the global host type and the constructor argument are roof here, so roof
            // captions and the RoofFrame image folder apply.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
            Assert.Equal("Rafters and Plates", roof.WallFraming.DisplayName);
            Assert.Equal(PackHeader + @"Tree\RoofFrame\Wall_Framing.png", roof.WallFraming.ResourceImage);
            Assert.Equal("RoofWallFrame", roof.CommonSettings.PreviewResourceImage);
            Assert.Equal(PackHeader + @"Tree\RoofFrame\ContinuousNoging.png", roof.Nogging2.ResourceImage);
        }

        /// <summary>
        /// Rows: wood shows the node; concrete hides it; concrete with the whole tree open shows it
        /// again.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public void ConcreteTool_HidesNoggingUnlessTreeIsOpen(bool concrete, bool openAllTree, bool visible)
        {
            GLOBAL_STATE.TOOL_MATERIAL_TYPE = concrete ? StructuralMaterialType.Concrete : StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;

            // The nailer and batten descriptors are both checked, so the rule is not tied to one
            // builder or host type.
            Assert.Equal(visible, TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, default).Nogging.IsVisible);
            Assert.Equal(visible, TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame).Ridge.IsVisible);
        }

        /// <summary>
        /// Each row is builder, tag, stud type and expected name; batten with DoorFraming and
        /// KingStud gives BattenDoorFraming_King_Studs, roof shares the Floor prefix, and plain
        /// wall with DoorFraming and BottomCripleStud gives only DoorFraming.
        /// </summary>
        [Theory]
        [InlineData("batten", "DoorFraming", StudType.KingStud, "BattenDoorFraming_King_Studs")]
        [InlineData("roof", "WindowFraming", StudType.KingStud, "FloorWindowFraming_King_Studs")]
        [InlineData("floor", "Nogging", StudType.NoggingStud, "FloorNogging")]
        [InlineData("floor", "WindowFraming", StudType.INVALID, "FloorOpeningFrame")]
        [InlineData("log", "Bottom_Plate_Cut", StudType.BottomStud, "LogWallFraming_Bottom_Plate_Cut")]
        [InlineData("wall", "DoorFraming", StudType.BottomCripleStud, "DoorFraming")]
        [InlineData("wall", "Ridge", StudType.INVALID, "OpeningFrame")]
        public void GetPreviewImage_PrefixesByConfiguration(string builder, string tag, StudType studType, string expected)
        {
            // Any builder name other than the four listed, here wall, falls to the plain wall
            // descriptor.
            TreeNodesInfoVM info = builder switch
            {
                "batten" => TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame),
                "roof" => TreeNodesInfoVM.GetRoofInfo(),
                "floor" => TreeNodesInfoVM.GetFloorInfo(),
                "log" => TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame),
                _ => new TreeNodesInfoVM(FrameHostType.WallFrame),
            };

            Assert.Equal(expected, info.GetPreviewImage(tag, studType));
        }

        [Fact]
        public void SetTabNames_NamesTabsByStudTypeAndIndex()
        {
            // Index 1 yields Nogging II while the block's Index 2 yields Block 3, so the two types
            // number their tabs differently.
            var nogging = new NoggingInfoVM { TAG = "Nogging", GroupName = "G", StudsType = StudType.NoggingStud, Index = 1 };
            var block = new NoggingBlockVm { TAG = "Block", GroupName = "Block", StudsType = StudType.INVALID, Index = 2 };
            // With the steel material passed below, a top stud is named Top Track.
            var top = new NoggingInfoVM { TAG = "Top", GroupName = "G", StudsType = StudType.TopStud };
            // An existing DisplayName on the CustomDisplayName and JoinedOpeningBottomTrimmer tags
            // is kept, while the nested tab with the same joined tag but no name gets Bottom
            // Trimmer Stud.
            var custom = new NoggingInfoVM { TAG = "CustomDisplayName", StudsType = StudType.TopStud, DisplayName = "Mine" };
            var joined = new NoggingInfoVM { TAG = "JoinedOpeningBottomTrimmer", StudsType = StudType.BottomTrimmerStud, DisplayName = "J" };
            var inner = new NoggingInfoVM { TAG = "JoinedOpeningBottomTrimmer", StudsType = StudType.BottomTrimmerStud };
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", GroupName = "Opening", StudsType = StudType.KingStud };
            // The nested collection, holding a tab and a null, sits in the opening's rule
            // parameter; the null entry is passed over without error and the tab in it is named
            // too.
            opening.RuleParameters.Add(new RuleParameter { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner, null } });
            // Tabs under DetailsOnStud keep their own name despite the KingStud type.
            var details = new NoggingInfoVM { TAG = "D", GroupName = "G", StudsType = StudType.KingStud, DisplayName = "D" };
            // The last group has a null collection and must be skipped without error.
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended("Nogging", new ObservableCollectionEx<IRuleParameterExtendedProvider> { nogging, block, top, custom, joined, opening }),
                new NameIRuleParameterProviderExtended("DetailsOnStud", new ObservableCollectionEx<IRuleParameterExtendedProvider> { details }),
                new NameIRuleParameterProviderExtended("Empty", null),
            };

            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Steel);

            Assert.Equal("Nogging II", nogging.DisplayName);
            Assert.Equal("Block 3", block.DisplayName);
            Assert.Equal("Top Track", top.DisplayName);
            Assert.Equal("Mine", custom.DisplayName);
            Assert.Equal("J", joined.DisplayName);
            Assert.Equal("King Stud", opening.DisplayName);
            Assert.Equal("Bottom Trimmer Stud", inner.DisplayName);
            Assert.Equal("D", details.DisplayName);
        }

        [Fact]
        public void SetTo_PushesNodesOntoFirstTabPerTagAndSharesNodes()
        {
            // A floor descriptor, so door framing is hidden and shows up as IsVisible false on the
            // tab.
            var info = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var door = new NameIRuleParameterProviderExtended("DoorFraming", null);
            var secondDoor = new NameIRuleParameterProviderExtended("DoorFraming", null);
            var bridging = new NameIRuleParameterProviderExtended("Bridging", null);
            var holes = new NameIRuleParameterProviderExtended("VerHoleElements", null);
            // Two tabs share the DoorFraming tag; only the first is filled, so secondDoor keeps a
            // null name.
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { door, secondDoor, bridging, holes };

            info.SetTo(tabs);

            Assert.Equal(info.DoorFraming.DisplayName, door.Name);
            Assert.Equal(info.DoorFraming.ResourceImage, door.ImageResourceName);
            Assert.False(door.IsVisible);
            Assert.Null(secondDoor.Name);
            // The Bridging tag takes the Nogging node's image and VerHoleElements takes
            // VertHolesElements, so tags can map to nodes under other names.
            Assert.Equal(info.Nogging.ResourceImage, bridging.ImageResourceName);
            Assert.Equal(info.VertHolesElements.DisplayName, holes.Name);

            // With the whole tree open, a hidden node does not turn the tab off, so secondDoor
            // stays visible once it is the first tab for its tag.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            secondDoor.IsVisible = true;
            info.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { secondDoor });
            Assert.True(secondDoor.IsVisible);

            // Copying into another descriptor passes the host type and shares the node objects by
            // reference, as Assert.Same shows.
            var target = new TreeNodesInfoVM();
            info.SetTo(target);
            Assert.Equal(FrameHostType.FloorFrame, target.HostType);
            Assert.Same(info.Nogging, target.Nogging);
        }
    }
}
