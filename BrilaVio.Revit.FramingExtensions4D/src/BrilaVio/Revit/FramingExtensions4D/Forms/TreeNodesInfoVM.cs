/*
 * Prepares and applies the description of the framing settings tree: for a host type (wall, floor,
 * roof) and a configuration type it sets the caption, picture path, preview key and visibility of
 * twenty tree nodes. Static factories start from the field-initialized nodes or from one another
 * (siding from log, vertical siding and batten from siding) and overwrite only what differs, so
 * the order of assignments inside and across factories decides the final values. The host-type
 * constructor copies a floor or roof factory's nodes into itself through SetTo. SetTo with a tab
 * collection then pushes the node values onto the real tree tabs matched by TAG. GetPreviewImage
 * turns a tab tag and stud type into a preview key, and SetTabNames renames the tabs' providers by
 * stud type. Global state (concrete tool, roof mode, OPEN_ALL_TREE) changes captions and
 * visibility.
 */
using System.Data;
using System.Linq;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using BrilaVio.Revit.FramingExtensions4D.Forms.RP;
using BrilaVio.Wpf.Extensions.ObservableCollections;
using DefaultConfig = BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace BrilaVio.Revit.FramingExtensions4D.Forms
{
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Pack URI prefix for images embedded in this assembly. Every picture path in this class
        /// appends a backslash-separated relative path to it, for example PackHeader +
        /// Tree\Noging.png.
        /// </summary>
        private const string PackHeader = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\";

        /// <summary>
        /// Holds the enum's default value until a factory or SetTo assigns it. GetPreviewImage and
        /// SetTabNames read it, so it must be set before either is called.
        /// </summary>
        private DefaultConfig.Config.ConfigurationType _configurationType;
        /// <summary>
        /// GetPreviewImage reads this to decide whether Wood gets the "Floor" prefix, and SetTo
        /// copies it along with the nodes.
        /// </summary>
        public FrameHostType HostType { get { return _hostType; } set { _hostType = value; } }
        public DefaultConfig.Config.ConfigurationType ConfigurationType { get { return _configurationType; } set { _configurationType = value; } }

        /// <summary>
        /// Each node property wraps its field directly and raises no change notification. Replacing
        /// a node here does not update tabs that SetTo has already filled.
        /// </summary>
        public TreeNodeInfoVM CommonSettings { get { return _commonSettings; } set { _commonSettings = value; } }
        public TreeNodeInfoVM WallFraming { get { return _wallFraming; } set { _wallFraming = value; } }
        public TreeNodeInfoVM WindowFraming { get { return _windowFraming; } set { _windowFraming = value; } }
        public TreeNodeInfoVM DoorFraming { get { return _doorFraming; } set { _doorFraming = value; } }
        public TreeNodeInfoVM OpeningFraming { get { return _openingFraming; } set { _openingFraming = value; } }
        public TreeNodeInfoVM LConnection { get { return _lConnection; } set { _lConnection = value; } }
        public TreeNodeInfoVM TConnection { get { return _tConnection; } set { _tConnection = value; } }
        public TreeNodeInfoVM FConnection { get { return _fConnection; } set { _fConnection = value; } }
        public TreeNodeInfoVM VConnection { get { return _vConnection; } set { _vConnection = value; } }
        public TreeNodeInfoVM Ridge { get { return _ridge; } set { _ridge = value; } }
        public TreeNodeInfoVM Nogging { get { return _nogging; } set { _nogging = value; } }
        public TreeNodeInfoVM Nogging2 { get { return _nogging2; } set { _nogging2 = value; } }
        public TreeNodeInfoVM VerticalNogging { get { return _verticalNogging; } set { _verticalNogging = value; } }
        public TreeNodeInfoVM CutOpenings { get { return _cutOpenings; } set { _cutOpenings = value; } }
        public TreeNodeInfoVM HorAdditionalElements { get { return _horAdditionalElements; } set { _horAdditionalElements = value; } }
        public TreeNodeInfoVM VertHolesElements { get { return _vertHolesElements; } set { _vertHolesElements = value; } }
        public TreeNodeInfoVM DetailsOnStud { get { return _detailsOnStud; } set { _detailsOnStud = value; } }
        public TreeNodeInfoVM DetailsOnHorElements { get { return _detailsOnHorElements; } set { _detailsOnHorElements = value; } }
        public TreeNodeInfoVM VerAdditionalElements { get { return _verAdditionalElements; } set { _verAdditionalElements = value; } }
        public TreeNodeInfoVM Brace { get { return _brace; } set { _brace = value; } }
        /// <summary>
        /// Chains to the parameterless constructor first, so the default nodes and the wall caption
        /// from global state exist before this body runs. For a non-wall host, a fresh roof or
        /// floor tree is built, and SetTo(this) replaces every node reference here with that tree's
        /// nodes. It also sets HostType and sets ConfigurationType to Wood. The material changes
        /// below therefore act on the replacement nodes. mt defaults to Wood, so callers that omit
        /// it get the non-steel pictures.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, Autodesk.Revit.DB.Structure.StructuralMaterialType mt = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood) : this()
        {
            // For non-wall hosts, SetTo replaces this value with the factory's HostType. RoofFrame
            // stays RoofFrame, and every other non-wall value becomes FloorFrame.
            HostType = ft;
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // The roof tree must be copied in before the nogging changes below, or those
                    // changes would land on nodes that are then discarded.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    // Any non-wall host other than RoofFrame takes the floor layout.
                    GetFloorInfo().SetTo(this);
                }
            }
            // For steel, both nogging nodes get the bridging picture and the TAG "Nogging", and
            // the first nogging node also gets the "Bridging" preview key. On non-wall hosts the
            // pictures are replaced again just below, so only the TAG and preview changes remain
            // there.
            if (mt == Autodesk.Revit.DB.Structure.StructuralMaterialType.Steel)
            {   
                _nogging.ResourceImage = PackHeader + @"Tree\Bridging.png";
                _nogging.TAG = "Nogging";
                
                _nogging.PreviewResourceImage = "Bridging";
   
                _nogging2.ResourceImage = PackHeader + @"Tree\Bridging.png";
                _nogging2.TAG = "Nogging";

            }
            
            // This runs for every host and material, so on floor and roof hosts it also replaces
            // the prefixed key that the factory gave this node.
            _nogging2.PreviewResourceImage = "Bridging";
            
            if(ft != FrameHostType.WallFrame)
            {
                // The enum name doubles as the picture folder. RoofFrame gives PackHeader +
                // Tree\RoofFrame\Noging.png, the same folder GetRoofInfo uses. These assignments
                // override both the factory pictures and the steel bridging pictures.
                string name = ft.ToString();

                _nogging.ResourceImage = PackHeader + @"Tree\" + name + @"\Noging.png";
                _nogging2.ResourceImage = PackHeader + @"Tree\" + name + @"\ContinuousNoging.png";
            }
        }
        /// <summary>
        /// The default is FloorFrame, but every constructor path and factory sets HostType explicitly.
        /// </summary>
        FrameHostType _hostType = FrameHostType.FloorFrame;

        /// <summary>
        /// Default nodes, created for each instance before any constructor body runs. Each takes a
        /// caption, a picture path and two further strings. Several nodes repeat the same third
        /// string; SetTo with tabs matches on the tabs' own TAG values, not on these strings.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"),
                          PackHeader + @"Tree\Common_Settings.png",
                          "CommonSettings", "WallFrame");

        /// <summary>
        /// The English caption here is a placeholder. The parameterless constructor replaces it
        /// with a caption built from global state.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing",
                                                                         PackHeader + @"Tree\Common_Settings.png",
                                                                         "WallFraming", "OpeningFrame");


        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"),
                                                                                               PackHeader + @"Tree\Window_Framing.png",
                                                                         "WindowFraming", "OpeningFrame");
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"),
                          PackHeader + @"Tree\Door_Framing.png",
                          "DoorFraming", "DoorFraming");
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"),
                          PackHeader + @"Tree\Opening_Framing.png",
                          "OpeningFraming", "OpeningFrame");
        /// <summary>
        /// The English L and T captions are placeholders that the parameterless constructor
        /// replaces with localized strings.
        /// </summary>
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection",
                          PackHeader + @"Tree\L_Connections.png",
                          "LConnection", "OpeningFrame");
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection",
                          PackHeader + @"Tree\T_Connections.png",
                          "TConnection", "OpeningFrame");
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"),
                          PackHeader + @"Tree\Free_End_Connection.png",
                          "FConnection", "OpeningFrame");
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"),
                          PackHeader + @"Tree\V_Connections.png",
                          "VConnection", "OpeningFrame");
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"),
                          PackHeader + @"Tree\Ridge.png",
                          "Ridge", "OpeningFrame");
        /// <summary>
        /// Both horizontal nogging nodes start with the same picture. The host-type constructor and
        /// the factories give them different pictures per host.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"),
                                                     PackHeader + @"Tree\Noging.png",
                          "Nogging", "Nogging");
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"),
                                                      PackHeader + @"Tree\Noging.png",
                          "Nogging", "Bridging");
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"),
                                                             PackHeader + @"Tree\SecondaryNoging.png",
                          "Nogging", "SecondaryNoggingNotAlternating");
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
                                                         PackHeader + @"Tree\CutOpenings.png",
                         "Nogging", "HorizontalServiceHoles");
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"),
                                                                  PackHeader + @"Tree\AddHor.png",
                         "Nogging", "AddHorElement");
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"),
                                                                    PackHeader + @"Tree\VerticalHoles.png",
                         "Nogging", "AddVerHoles");
        /// <summary>
        /// Starts with the vertical-holes picture and shares its last string with the horizontal
        /// details node. The floor and roof factories give it its own host-specific picture and
        /// caption.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"),
                                                            PackHeader + @"Tree\VerticalHoles.png",
                         "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
                                                                   PackHeader + @"Tree\DetailsOnHorizontal.png",
                         "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
                                                                   PackHeader + @"Tree\AddVer.png",
                         "Nogging", "AddVerElement");
        /// <summary>
        /// Brace is the only node in the prefix group of the floor and roof factories that is left
        /// without a prefix there.
        /// </summary>
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), PackHeader + @"Tree\Bracing.png",
                            "Brace", "Bracing");

          
        /// <summary>
        /// The wall framing caption is read from global state at construction time. A roof tool
        /// replaces it with the roof plate caption whatever HostType is later set to.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The caption is the host word from global state, a space, then the localized framing
            // word. It ignores HostType, because HostType is only assigned after this body runs.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            }
            
            // Every node reached here is still the field-initialized one. L and T replace English
            // placeholders, F gets a different key from its initializer, and V receives the same
            // key again.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }

        /// <summary>
        /// Builds a wood floor tree: all twenty node pictures come from the FloorFrame folder,
        /// captions switch to floor keys, and twelve preview keys get the "Floor" prefix. Each call
        /// creates a new instance, so the prefix is applied exactly once to the initializer values.
        /// The host-type constructor copies these nodes into itself.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            TreeNodesInfoVM res = new TreeNodesInfoVM();
            res.HostType = FrameHostType.FloorFrame;
            res.ConfigurationType = DefaultConfig.Config.ConfigurationType.Wood;

            res.CommonSettings.ResourceImage = PackHeader + @"Tree\FloorFrame\Common_Settings.png";
            res.WallFraming.ResourceImage = PackHeader + @"Tree\FloorFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage = PackHeader + @"Tree\FloorFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage = PackHeader + @"Tree\FloorFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage = PackHeader + @"Tree\FloorFrame\Opening_Framing.png";
            res.LConnection.ResourceImage = PackHeader + @"Tree\FloorFrame\L_Connections.png";
            res.TConnection.ResourceImage = PackHeader + @"Tree\FloorFrame\T_Connections.png";
            res.FConnection.ResourceImage = PackHeader + @"Tree\FloorFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage = PackHeader + @"Tree\FloorFrame\V_Connections.png";
            res.Ridge.ResourceImage = PackHeader + @"Tree\FloorFrame\Ridge.png";
            res.Nogging.ResourceImage = PackHeader + @"Tree\FloorFrame\Noging.png";
            res.Nogging2.ResourceImage = PackHeader + @"Tree\FloorFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage = PackHeader + @"Tree\FloorFrame\ContinuousNoging.png";
            res.Brace.ResourceImage = PackHeader + @"Tree\FloorFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage = PackHeader + @"Tree\FloorFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage = PackHeader + @"Tree\FloorFrame\AddVer.png";
            res.CutOpenings.ResourceImage = PackHeader + @"Tree\FloorFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage = PackHeader + @"Tree\FloorFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage = PackHeader + @"Tree\FloorFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage = PackHeader + @"Tree\FloorFrame\VerticalHoles.png";

            // CommonSettings gets a literal key instead of the prefix rule below. CutOpenings, the
            // additional-element nodes, the service-hole node and the detail nodes keep their
            // unprefixed keys.
            res.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // The detail and service-hole nodes switch to their floor caption keys.
            // VerAdditionalElements receives the same key its initializer already used.
            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            // Only these six nodes get an explicit visibility here. The rest keep whatever
            // visibility TreeNodeInfoVM starts with.
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Prefixing reads the current key, so a key such as "OpeningFrame" becomes
            // "FloorOpeningFrame". Changing an initializer's key therefore changes the floor key
            // with it.
            string prefix = "Floor";

            res.WallFraming.PreviewResourceImage = prefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = prefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = prefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = prefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = prefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = prefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = prefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = prefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = prefix + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = prefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = prefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = prefix + res.VerticalNogging.PreviewResourceImage;

            // Assigns Brace its own current value, so its key stays without the "Floor" prefix.
            res.Brace.PreviewResourceImage =  res.Brace.PreviewResourceImage;

            return res;
        }
        /// <summary>
        /// Mirrors GetFloorInfo with the RoofFrame picture folder and the "Roof" preview prefix. It
        /// sets the same visibility and reuses the floor caption keys, including the floor ridge
        /// caption.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM res = new TreeNodesInfoVM();
            res.HostType = FrameHostType.RoofFrame;
            res.ConfigurationType = DefaultConfig.Config.ConfigurationType.Wood;

            // The RoofFrame folder is also the one the host-type constructor builds from the enum
            // name for the nogging pictures.
            res.CommonSettings.ResourceImage = PackHeader + @"Tree\RoofFrame\Common_Settings.png";
            res.WallFraming.ResourceImage = PackHeader + @"Tree\RoofFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage = PackHeader + @"Tree\RoofFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage = PackHeader + @"Tree\RoofFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage = PackHeader + @"Tree\RoofFrame\Opening_Framing.png";
            res.LConnection.ResourceImage = PackHeader + @"Tree\RoofFrame\L_Connections.png";
            res.TConnection.ResourceImage = PackHeader + @"Tree\RoofFrame\T_Connections.png";
            res.FConnection.ResourceImage = PackHeader + @"Tree\RoofFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage = PackHeader + @"Tree\RoofFrame\V_Connections.png";
            res.Ridge.ResourceImage = PackHeader + @"Tree\RoofFrame\Ridge.png";
            res.Nogging.ResourceImage = PackHeader + @"Tree\RoofFrame\Noging.png";
            res.Nogging2.ResourceImage = PackHeader + @"Tree\RoofFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage = PackHeader + @"Tree\RoofFrame\ContinuousNoging.png";
            res.Brace.ResourceImage = PackHeader + @"Tree\RoofFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage = PackHeader + @"Tree\RoofFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage = PackHeader + @"Tree\RoofFrame\AddVer.png";
            res.CutOpenings.ResourceImage = PackHeader + @"Tree\RoofFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage = PackHeader + @"Tree\RoofFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage = PackHeader + @"Tree\RoofFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage = PackHeader + @"Tree\RoofFrame\VerticalHoles.png";

            // A literal key, as in the floor version. The same nodes as there stay outside the
            // prefix rule below.
            res.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            res.DetailsOnStud.DisplayName         = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            res.DetailsOnHorElements.DisplayName  = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            res.CutOpenings.DisplayName           = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            res.VertHolesElements.DisplayName     = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Here a key such as "OpeningFrame" becomes "RoofOpeningFrame".
            string prefix = "Roof";

            res.WallFraming.PreviewResourceImage = prefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = prefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = prefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = prefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = prefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = prefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = prefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = prefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = prefix + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = prefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = prefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = prefix + res.VerticalNogging.PreviewResourceImage;

            res.Brace.PreviewResourceImage =  res.Brace.PreviewResourceImage;

            return res;
        }
        /// <summary>
        /// Builds the log wall tree with ConfigurationType WoodLog. The ft argument is not read:
        /// the tree is always built as a wall host, so HostType is WallFrame and GetPreviewImage
        /// picks the "Log" prefix from ConfigurationType alone. GetSidingInfo starts from this
        /// result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Passing WallFrame skips the floor and roof copy in the constructor. The omitted
            // material is Wood, so no steel pictures are applied either.
            TreeNodesInfoVM res =  new TreeNodesInfoVM(FrameHostType.WallFrame);
            res.ConfigurationType = DefaultConfig.Config.ConfigurationType.WoodLog;
            res.CommonSettings.ResourceImage = PackHeader + @"Tree\Log\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "LogWallFrame";

            res.WallFraming.ResourceImage = PackHeader + @"Tree\Log\Wall_Framing.png";
            res.WindowFraming.ResourceImage = PackHeader + @"Tree\Log\Window_Framing.png";
            // The opening nodes, the connections and the three nogging nodes end up sharing the
            // "LogOpeningFrame" preview key, except DoorFraming, which is changed again further
            // down.
            res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";  
            res.DoorFraming.ResourceImage = PackHeader + @"Tree\Log\Door_Framing.png";
            res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";  
            res.OpeningFraming.ResourceImage = PackHeader + @"Tree\Log\Opening_Framing.png";
            res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";  

            res.LConnection.ResourceImage = PackHeader + @"Tree\Log\L_Connections.png";
            res.TConnection.ResourceImage = PackHeader + @"Tree\Log\T_Connections.png";
            res.FConnection.ResourceImage = PackHeader + @"Tree\Log\Free_End_Connection.png";
            res.VConnection.ResourceImage = PackHeader + @"Tree\Log\V_Connections.png";
            res.Ridge.ResourceImage = PackHeader + @"Tree\Log\Ridge.png";

            res.Nogging.PreviewResourceImage = "LogOpeningFrame";  
            res.Nogging.ResourceImage = PackHeader + @"Tree\Log\Noging.png";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";  
            res.Nogging2.ResourceImage = PackHeader + @"Tree\Log\Noging.png";
            res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";  
            res.VerticalNogging.ResourceImage = PackHeader + @"Tree\Log\SecondaryNoging.png";

            // A literal English caption. GetSidingInfo replaces it with a localized siding
            // caption.
            res.Nogging.DisplayName = "Wood Log";

            res.Brace.ResourceImage = PackHeader + @"Tree\Log\Bracing.png";

            // Brace and Ridge are hidden outright here. GetSidingInfo recomputes both from the
            // concrete-tool rule.
            res.Brace.IsVisible = false;
            res.Ridge.IsVisible = false;

            // All four connection nodes are shown for log walls, unlike the floor and roof trees,
            // which hide L, T and V.
            res.LConnection.IsVisible = true;
            res.TConnection.IsVisible = true;
            res.VConnection.IsVisible = true;
            res.FConnection.IsVisible = true;


            // The service-hole, stud-detail and horizontal-detail nodes are hidden, while the
            // additional horizontal and vertical element nodes stay visible.
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;
            res.DetailsOnStud.IsVisible = false;

            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;

            // Replaces the "LogOpeningFrame" door key set above. It matches what GetPreviewImage
            // returns for the tag "Bottom_Plate_Cut" with BottomStud under the Log prefix.
            res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

            res.LConnection.PreviewResourceImage = "LogOpeningFrame";
            res.TConnection.PreviewResourceImage = "LogOpeningFrame";
            res.FConnection.PreviewResourceImage = "LogOpeningFrame";
            res.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Replaces the Log folder picture assigned to Nogging2 above with the shared tree
            // picture, so this later path is the one shown.
            res.Nogging2.ResourceImage = PackHeader + @"Tree\Noging.png";

            return res;

        }
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, DefaultConfig.Config.ConfigurationType cf)
        {
            // Built as a wall host whatever ft is. The cf argument decides ConfigurationType, and visibility
            // helpers read ConfigurationType.
            TreeNodesInfoVM res = new TreeNodesInfoVM(FrameHostType.WallFrame);
            res.ConfigurationType = cf;
            // Pictures for fourteen nodes, CommonSettings through Brace, come from the Nail
            // folder. The other six keep their initializer pictures, and only CommonSettings gets
            // a nailer preview key; other keys stay as the wall-host constructor left them.
            res.CommonSettings.ResourceImage = PackHeader + @"Tree\Nail\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            res.WallFraming.ResourceImage = PackHeader + @"Tree\Nail\Wall_Framing.png";
            res.WindowFraming.ResourceImage = PackHeader + @"Tree\Nail\Window_Framing.png";
            res.DoorFraming.ResourceImage = PackHeader + @"Tree\Nail\Door_Framing.png";
            res.OpeningFraming.ResourceImage = PackHeader + @"Tree\Nail\Opening_Framing.png";
            res.LConnection.ResourceImage = PackHeader + @"Tree\Nail\L_Connections.png";
            res.TConnection.ResourceImage = PackHeader + @"Tree\Nail\T_Connections.png";
            res.FConnection.ResourceImage = PackHeader + @"Tree\Nail\Free_End_Connection.png";
            res.VConnection.ResourceImage = PackHeader + @"Tree\Nail\V_Connections.png";
            res.Ridge.ResourceImage = PackHeader + @"Tree\Nail\Ridge.png";
            res.Nogging.ResourceImage = PackHeader + @"Tree\Nail\Noging.png";
            res.Nogging2.ResourceImage = PackHeader + @"Tree\Nail\Noging.png";
            res.VerticalNogging.ResourceImage = PackHeader + @"Tree\Nail\SecondaryNoging.png";
            res.Brace.ResourceImage = PackHeader + @"Tree\Nail\Bracing.png";

            res.Brace.IsVisible = false;

            // Visible unless the concrete tool is active while OPEN_ALL_TREE is off. The
            // ConfigurationType just set is passed but not read.
            res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.ConfigurationType);
            res.Nogging2.IsVisible = true;

            res.TConnection.IsVisible = false;

            res.DetailsOnStud.IsVisible = false;
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;

            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;

            // This later assignment wins over the earlier hide, so TConnection ends visible.
            res.TConnection.IsVisible = true;

            return res;

        }
        /// <summary>
        /// Takes the full siding tree for ft, including its flooring branch on floor and roof
        /// hosts, then overrides the configuration type, the preview keys and a few pictures for
        /// every host. ConfigurationType is set after GetSidingInfo has computed visibility under
        /// Siding, which makes no difference while the visibility helpers ignore their argument.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // GetSidingInfo itself starts from GetLogInfo, so this is the third layer of overrides
            // on the same nodes.
            TreeNodesInfoVM res = GetSidingInfo(ft);
            res.ConfigurationType = DefaultConfig.Config.ConfigurationType.VerticalSiding;
            res.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";

            res.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.FConnection.PreviewResourceImage    = "VerticalSidingOpeningFrame";
            res.LConnection.PreviewResourceImage    = "VerticalSidingOpeningFrame";
            res.TConnection.PreviewResourceImage    = "VerticalSidingOpeningFrame";

            res.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            
            // Applied for every host, so on floor and roof hosts it also replaces the flooring
            // picture that the siding tree gave Nogging2.
            res.Nogging2.ResourceImage           = PackHeader + @"Tree\Noging.png";

            res.Nogging.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";


            // Two assignments to the same property; the VerticalNoging.png path is the one kept.
            res.VerticalNogging.ResourceImage = PackHeader + @"Tree\VerticalSiding\Noging.png";
            res.VerticalNogging.ResourceImage = PackHeader + @"Tree\VerticalSiding\VerticalNoging.png";


            // CommonSettings reuses the vertical nogging picture, replacing the siding tree's
            // picture on every host.
            res.CommonSettings.ResourceImage = PackHeader + @"Tree\VerticalSiding\VerticalNoging.png";
            
            return res;
        }
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // This starts from the log tree and changes only the configuration type, captions and
            // images that differ. ConfigurationType must be set before IsRidgeVisible, IsBraceVisible and
            // IsHorizontalNoggingVisible are called, even though those helpers currently ignore
            // it.
            TreeNodesInfoVM res = GetLogInfo(ft);
            res.ConfigurationType = DefaultConfig.Config.ConfigurationType.Siding;
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // On floor and roof hosts, the flooring branch below replaces both of these captions
            // with the transverse and longitudinal flooring captions.
            res.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Floor and roof hosts get flooring pictures. RoofFrame picks the "Roof" folders and
            // every other non-wall host the "Floor" ones, so RoofFrame gives PackHeader +
            // Tree\Roof_Flooring\Wall_Framing.png.
            if (ft != FrameHostType.WallFrame)
            {
                string floorWallName = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    floorWallName = "Roof";
                }
                res.CommonSettings.ResourceImage = PackHeader + @"Tree\" +
                                                   floorWallName + @"_Flooring\Common_Settings.png";
                // The same key is assigned again at the end of this branch.
                res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                res.WallFraming.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Flooring\Wall_Framing.png";
                res.WindowFraming.ResourceImage = PackHeader + @"Tree\" +
                                                  floorWallName + @"_Flooring\Window_Framing.png";
                res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

                res.DoorFraming.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Flooring\Door_Framing.png";
                res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

                res.OpeningFraming.ResourceImage = PackHeader + @"Tree\" +
                                                   floorWallName + @"_Flooring\Opening_Framing.png";
                res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

                res.LConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Flooring\L_Connections.png";
                res.TConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Flooring\T_Connections.png";
                res.FConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Flooring\Free_End_Connection.png";
                res.VConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Flooring\V_Connections.png";
                res.Ridge.ResourceImage = PackHeader + @"Tree\" +
                                          floorWallName + @"_Flooring\Ridge.png";
                res.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring folder's common-settings
                // picture, while VerticalNogging gets its own flooring picture.
                res.Nogging.ResourceImage = PackHeader + @"Tree\" +
                                            floorWallName + @"_Flooring\Common_Settings.png";
                res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                res.Nogging2.ResourceImage = PackHeader + @"Tree\" +
                                             floorWallName + @"_Flooring\Common_Settings.png";
                res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                res.VerticalNogging.ResourceImage = PackHeader + @"Tree\" +
                                                    floorWallName + @"_Flooring\FLFlooring.png";

                // A literal English caption for Nogging2, used only on floor and roof hosts.
                res.Nogging2.DisplayName = "Flooring";

                res.Brace.ResourceImage = PackHeader + @"Tree\" +
                                          floorWallName + @"_Flooring\Bracing.png";

                res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // Floor and roof visibility: Ridge and Nogging follow the concrete-tool rule. The
                // Brace value set here is replaced after the branch by IsBraceVisible.
                res.WallFraming.IsVisible      = true;
                res.WindowFraming.IsVisible    = true;
                res.DoorFraming.IsVisible      = false;
                res.LConnection.IsVisible      = false;
                res.FConnection.IsVisible      = true;
                res.Ridge.IsVisible            =   IsRidgeVisible(res.ConfigurationType);
                res.VConnection.IsVisible      = false;
                res.TConnection.IsVisible      = false;
                res.Nogging2.IsVisible         = true;
                res.Brace.IsVisible            = false;
                res.VerticalNogging.IsVisible  = true;
                res.Nogging.IsVisible          = IsHorizontalNoggingVisible(res.ConfigurationType);

                res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                res.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // These three pictures come from the plain FloorFrame or RoofFrame folders that
                // GetFloorInfo and GetRoofInfo use, not from the _Flooring folders.
                res.VerAdditionalElements.ResourceImage = PackHeader + @"Tree\" + floorWallName + @"Frame\AddVer.png";
                res.HorAdditionalElements.ResourceImage= PackHeader + @"Tree\" + floorWallName + @"Frame\AddHor.png";
                res.CutOpenings.ResourceImage = PackHeader + @"Tree\" + floorWallName + @"Frame\CutOpenings.png";

            }
            else
            {
                // Wall hosts keep the log pictures for most nodes and only adjust the vertical and
                // second nogging nodes plus the preview keys.
                res.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";

                // This is replaced a few lines below, so the VerticalNoging.png path is what remains.
                res.VerticalNogging.ResourceImage = PackHeader + @"Tree\VerticalSiding\Noging.png";
                res.Nogging2.PreviewResourceImage = "NoggingNotAlternating";

                res.Nogging2.ResourceImage = PackHeader + @"Tree\Noging.png";
                
                res.VerticalNogging.ResourceImage = PackHeader + @"Tree\VerticalSiding\VerticalNoging.png";
                

                // This repeats the key GetLogInfo already set, and the connection keys below also
                // repeat the log values.
                res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

                res.LConnection.PreviewResourceImage      = "LogOpeningFrame";
                res.TConnection.PreviewResourceImage = "LogOpeningFrame";
                res.FConnection.PreviewResourceImage = "LogOpeningFrame";
                res.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // L, F and T are shown for wall siding. V keeps the visible state from the log
                // tree.
                res.LConnection.IsVisible =true;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible =       IsRidgeVisible(res.ConfigurationType);
                res.TConnection.IsVisible = true;

            }

            // These run after either branch and override it. CutOpenings becomes visible although
            // the log tree hid it, and Brace follows IsBraceVisible even on floor and roof hosts
            // where the branch hid it.
            res.CutOpenings.IsVisible = true;
            res.Ridge.IsVisible =  IsRidgeVisible(res.ConfigurationType);
            res.HorAdditionalElements.IsVisible = true;

            res.VerAdditionalElements.IsVisible = true;
            res.Brace.IsVisible = IsBraceVisible(res.ConfigurationType);
            res.DetailsOnStud.IsVisible = false;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;

            return res;
        }

        /// <summary>
        /// All three helpers return the same global rule. Giving one of them its own logic would
        /// change only the nodes that call that helper.
        /// </summary>
        private static bool IsRidgeVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsBraceVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        public static bool IsConcreteVisible()
        {
            // True when the concrete tool is not active, or when OPEN_ALL_TREE is set. It is false
            // only when the concrete tool is active and OPEN_ALL_TREE is off.
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;


        }

        /// <summary>
        /// Starts from the siding tree for ft and sets ConfigurationType to Batting, which
        /// GetPreviewImage maps to the "Batten" prefix. Floor and roof hosts then get _Batten
        /// folder pictures, while wall hosts get horizontal nailer pictures and captions.
        /// VerticalNogging's caption is reset for both hosts at the end.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM res = GetSidingInfo(ft);
            res.ConfigurationType = DefaultConfig.Config.ConfigurationType.Batting;
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both host branches below replace this caption, and both also replace the
            // CommonSettings key just set.
            res.Nogging.DisplayName = "Horizontal Siding";

            // Ten nodes point at the "BattenOpeningFrame" preview key. On floor and roof hosts, L,
            // T and F are switched again below.
            res.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";

            res.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            res.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";

            res.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // As in GetSidingInfo, RoofFrame selects the "Roof" folders and any other non-wall
            // host the "Floor" ones.
            if (ft != FrameHostType.WallFrame)
            {
                string floorWallName = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    floorWallName = "Roof";
                }
                res.CommonSettings.ResourceImage = PackHeader + @"Tree\" +
                                                   floorWallName + @"_Batten\Common_Settings.png";
                res.WallFraming.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Batten\Wall_Framing.png";
                res.WindowFraming.ResourceImage = PackHeader + @"Tree\" +
                                                  floorWallName + @"_Batten\Window_Framing.png";
                res.DoorFraming.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Batten\Door_Framing.png";
                res.OpeningFraming.ResourceImage = PackHeader + @"Tree\" +
                                                   floorWallName + @"_Batten\Opening_Framing.png";

                res.LConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Batten\L_Connections.png";
                res.TConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Batten\T_Connections.png";
                res.FConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Batten\Free_End_Connection.png";
                res.VConnection.ResourceImage = PackHeader + @"Tree\" +
                                                floorWallName + @"_Batten\V_Connections.png";
                res.Ridge.ResourceImage = PackHeader + @"Tree\" +
                                          floorWallName + @"_Batten\Ridge.png";
                res.Nogging.ResourceImage = PackHeader + @"Tree\" +
                                            floorWallName + @"_Batten\Noging.png";
                res.Nogging2.ResourceImage = PackHeader + @"Tree\" +
                                             floorWallName + @"_Batten\Noging.png";

                // VerticalNogging takes the continuous nogging picture from the FloorFrame or
                // RoofFrame folder rather than a _Batten picture.
                res.VerticalNogging.ResourceImage = PackHeader + @"Tree\" +
                            floorWallName + @"Frame\ContinuousNoging.png";
                
                res.Brace.ResourceImage = PackHeader + @"Tree\" +
                                          floorWallName + @"_Batten\Bracing.png";

                res.CommonSettings.PreviewResourceImage = "BattenWallFrame";

                res.Nogging.DisplayName = "Batten";

                // L, T and F switch to the free-end preview. V keeps "BattenOpeningFrame".
                res.LConnection.PreviewResourceImage = "BattenFreeEnd";
                res.TConnection.PreviewResourceImage = "BattenFreeEnd";
                res.FConnection.PreviewResourceImage = "BattenFreeEnd";

                
                // Unlike the siding flooring branch, Nogging2 is hidden here. Ridge follows the
                // concrete-tool rule again.
                res.WallFraming.IsVisible = true;
                res.LConnection.IsVisible = false;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.ConfigurationType);
                res.TConnection.IsVisible = false;
                res.Nogging2.IsVisible = false;

                res.VerticalNogging.IsVisible = true;

            }
          else 
            {
                // Wall hosts: VerticalNogging gets the log secondary nogging picture, and both
                // horizontal nogging nodes take nailer captions.
                res.VerticalNogging.ResourceImage =       PackHeader + @"Tree\Log\SecondaryNoging.png";
                res.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                res.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");

                // Nogging's picture is assigned twice; the HorizontalNailer path is the one kept,
                // and CommonSettings shares it.
                res.Nogging.ResourceImage = PackHeader + @"Tree\Noging.png";

                res.Nogging.ResourceImage = PackHeader + @"Tree\HorizontalNailer\Noging.png";
                res.CommonSettings.ResourceImage = PackHeader + @"Tree\HorizontalNailer\Noging.png";
                res.Nogging2.ResourceImage = PackHeader + @"Tree\Noging.png";

                res.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                res.LConnection.IsVisible = true;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible =       IsRidgeVisible(res.ConfigurationType);


            }

            // Runs for both hosts and replaces the siding and flooring captions of VerticalNogging
            // with the generic vertical nogging caption.
            res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return res;

        }
        
        /// <summary>
        /// Copies this tree's configuration type, host type and all twenty node references onto
        /// TreeInfo; a null target is ignored. The nodes are shared, not cloned, so a later change
        /// to a node through either object shows in both. The host-type constructor relies on this
        /// to adopt a factory's nodes.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.ConfigurationType = ConfigurationType;
                TreeInfo.HostType = HostType;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes each node's caption, picture and visibility onto the first tab whose TAG matches.
        /// Each lookup has its own try, so a failure on one tag does not stop the others, and a
        /// null collection makes every lookup throw so nothing changes. Missing tags are skipped,
        /// only the first of duplicate tags is updated, and tabs with unlisted tags are left as
        /// they are.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging); } catch { }


                // Tabs tagged Bridging and Bridging2 receive the same node data as Nogging and
                // Nogging2, so either tag naming shows the same captions and pictures.
                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace); } catch { }


                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements); } catch { }

                // The tab tag is "VerHoleElements", which differs from the property name.
                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements); } catch { }

                try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud); } catch { }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the caption and the picture name. Visibility is copied only while OPEN_ALL_TREE
        /// is off, so with it on every tab keeps its current visibility. Exceptions are swallowed,
        /// so if a later assignment fails, the earlier ones stay applied.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;

                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                       
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This maps a tab tag and member type to a preview resource name. The prefix depends on
        /// ConfigurationType: Siding shares the "Log" pictures, and Wood gets "Floor" only for non-wall hosts.
        /// Wood walls and any configuration type not listed get no prefix. For example, Batten with
        /// DoorFraming and KingStud gives "BattenDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string prefix = "";
            switch (ConfigurationType)
            {
                case DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case DefaultConfig.Config.ConfigurationType.WoodLog:
                case DefaultConfig.Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case DefaultConfig.Config.ConfigurationType.Batting:
                    prefix = "Batten"; 
                    break;
                // Wood walls keep the empty prefix, so a wood wall top plate maps to the bare key
                // "WallFraming_Top_Plate".
                case DefaultConfig.Config.ConfigurationType.Wood:
                    if (HostType != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }
                    break;
            }
            try
            {
                // Every branch of this switch returns, so the statement after the catch is reached
                // only if something inside this try throws.
                switch (tag)
                {
                    // Windows and plain openings share the WindowFraming pictures. Unlisted stud
                    // types fall back to the node's own preview key, which a factory may already
                    // have prefixed, so the prefix computed here is not added to it.
                    case "WindowFraming":
                    case "OpeningFraming":
                        switch (studType)
                        {
                            case StudType.KingStud: return prefix + "WindowFraming_King_Studs";
                            case StudType.SillStud: return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud: return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud: return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud: return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud: return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud: return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.HeaderStud: 
                            case StudType.TopSupportHeaderStud: return prefix + "WindowFraming_Header";
                        }

                        return tag == "OpeningFraming" ? OpeningFraming.PreviewResourceImage : WindowFraming.PreviewResourceImage;

                    // Door framing lists fewer stud types than windows. BottomCripleStud and
                    // BottomTrimmerStud, among others, fall back to DoorFraming's preview key.
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.KingStud: return prefix + "DoorFraming_King_Studs";
                            // Door sills reuse the window sill picture under the same prefix.
                            case StudType.SillStud: return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud: return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud: return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud: return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud: return prefix + "DoorFraming_Header";
                        }

                        return DoorFraming.PreviewResourceImage;

                    // Any other tag, null included, is resolved by stud type alone, except that
                    // BottomStud and NoggingStud also read the tag.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud: return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For BottomStud the tag selects the plate variant. Siding with
                                // "Bottom_Plate_Cut" gives "LogWallFraming_Bottom_Plate_Cut", and
                                // any unlisted tag gives the plain bottom plate key.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut": return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut": return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default: return prefix + "WallFraming_Bottom_Plate";
                                }
                            // The tag itself is the suffix here: Batting with the tag "Nogging"
                            // gives "BattenNogging".
                            case StudType.NoggingStud: return prefix + tag;
                            case StudType.VerticalStud: return prefix + "WallFraming_Vertical_Stud";
                            // Any remaining stud type maps to the generic opening picture, for
                            // example "FloorOpeningFrame" for a wood floor host.
                            default:
                                return prefix + "OpeningFrame";
                                    
                        }
                }
            }
            catch
            {
            }
            // Fallback used only after an exception.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule parameter providers inside the given tabs from stud type,
        /// ConfigurationType and material, falling back to each provider's GroupName. Tabs with the
        /// five excluded TAGs keep their names. Each tab runs in its own try, so a failure skips
        /// only the rest of that tab. A null collection, null tabs and tabs without providers are
        /// skipped.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var outerProvider in treeTabs)
                    {
                        try
                        {
                            if (outerProvider?.RuleParamProvider != null )
                            {
                                if(outerProvider.TAG != "DetailsOnHorElements" &&
                                   outerProvider.TAG != "VerHoleElements" &&
                                   outerProvider.TAG != "DetailsOnStud" &&
                                   outerProvider.TAG != "AdditionalDetails" &&
                                   outerProvider.TAG != "HorAdditionalElements")
                                {
                                    foreach (var provider in outerProvider.RuleParamProvider)
                                    {
                                        // CustomDisplayName providers are skipped entirely,
                                        // including any providers nested inside them.
                                        if (provider.TAG != "CustomDisplayName")
                                        {
                                            {
                                                // These three tags keep their own names, but a
                                                // provider with one of them can still have its
                                                // nested providers renamed below.
                                                if (provider.TAG != "CustomHeaderSill" &&
                                                provider.TAG != "JoinedOpeningBottomTrimmer" &&
                                                provider.TAG != "JoinedTrimmerCustomType")
                                                {
                                                    string tabName = GetTabName(ConfigurationType, provider.TAG,
                                                        provider.GroupName, provider.StudsType, mt
                                                    );

                                                    // Nogging tabs get a suffix built from their Index
                                                    // and nogging blocks the string from GetIndexString,
                                                    // so repeated tabs of one kind keep distinct names.
                                                    // Other providers get the plain name.
                                                    if (provider is NoggingInfoVM noggingTab)
                                                    {
                                                        provider.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingTab.Index);
                                                    }
                                                    else if (
                                                        provider is NoggingBlockVm noggingBlock)
                                                    {
                                                        provider.DisplayName = tabName + noggingBlock.GetIndexString();
                                                    }
                                                    else
                                                    {
                                                        provider.DisplayName = tabName;
                                                    }
                                                }

                                                // Double-tab opening providers hold further
                                                // providers inside rule parameter values. Only
                                                // values that are an ObservableCollectionEx of
                                                // IRuleParameterExtendedProvider are walked; the as
                                                // cast turns every other value into null, so those
                                                // are ignored.
                                                if (provider is DoubleTabOpeningRuleParameterProviderBase doubleTabOpeningRuleParameterProvider)
                                                {
                                                    // A failure here ends only this provider's nested
                                                    // walk, and the outer loop continues with the next
                                                    // provider.
                                                    try
                                                    {
                                                        foreach (var r in doubleTabOpeningRuleParameterProvider.RuleParameters)
                                                        {
                                                            var ruleProviders =
                                                                r.ValueObject as
                                                                    ObservableCollectionEx<
                                                                        IRuleParameterExtendedProvider>;
                                                            if (ruleProviders != null)
                                                            {
                                                                foreach (IRuleParameterExtendedProvider source in
                                                                         ruleProviders)
                                                                {
                                                                    if (source != null)
                                                                    {
                                                                        // Only CustomHeaderSill and CustomDisplayName are
                                                                        // excluded at this level, so nested providers tagged
                                                                        // with the joined trimmer tags are renamed here even
                                                                        // though the outer level skips those tags.
                                                                        if (source.TAG != "CustomHeaderSill" &&
                                                                            source.TAG != "CustomDisplayName")
                                                                        {
                                                                            string tabName = GetTabName(ConfigurationType, source.TAG,
                                                                                source.GroupName, source.StudsType, mt
                                                                            );

                                                                            if (source is NoggingInfoVM noggingTab)
                                                                            {
                                                                                source.DisplayName = tabName +
                                                                                    NoggingInfoVM
                                                                                        .GetRomanNumberFromIndexSkipFirst(
                                                                                            noggingTab.Index);
                                                                            }
                                                                            else if (
                                                                                source is NoggingBlockVm
                                                                                    noggingBlock)
                                                                            {
                                                                                source.DisplayName = tabName +
                                                                                    noggingBlock
                                                                                        .GetIndexString();
                                                                            }
                                                                            else
                                                                            {
                                                                                source.DisplayName = tabName;
                                                                            }
                                                                        }
                                                                    }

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
            catch
            {
            }
        }

        /// <summary>
        /// Asks StudTypeUtilities for a name when the stud type is valid and returns it unless it
        /// is null, empty or whitespace. Otherwise, or if the lookup throws, it returns
        /// defaultValue, which SetTabNames passes as the provider's GroupName. StudType.INVALID
        /// therefore always yields the group name.
        /// </summary>
        private string GetTabName(DefaultConfig.Config.ConfigurationType ct, string tabTag,
            string defaultValue, StudType st, Autodesk.Revit.DB.Structure.StructuralMaterialType mt
            )
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    string tabNameFromSt = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(tabNameFromSt))
                    {
                        return tabNameFromSt;
                    }
                }
            }
            catch
            {
            }
            return defaultValue;

        }
    }
}
