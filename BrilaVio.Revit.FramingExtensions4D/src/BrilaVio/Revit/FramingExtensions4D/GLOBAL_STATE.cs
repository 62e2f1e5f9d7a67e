using Autodesk.Revit.DB.Structure;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace BrilaVio.Revit.FramingExtensions4D
{
    /// <summary>
    /// State of the running framing tool: the host it frames and the material variant of the tool.
    /// The tool sets both when it starts.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;

        /// <summary>
        /// Material variant of the running tool: wood, steel or concrete.
        /// </summary>
        public static StructuralMaterialType TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;

        /// <summary>
        /// Word for the current host, e.g. "Wall" in the "Wall Framing" caption.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FrameHostType.FloorFrame: return "Floor";
                case FrameHostType.RoofFrame: return "Roof";
                default: return "Wall";
            }
        }

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FrameHostType.RoofFrame;
        }

        public static bool IsSteelTool()
        {
            return TOOL_MATERIAL_TYPE == StructuralMaterialType.Steel;
        }

        public static bool IsConcreteTool()
        {
            return TOOL_MATERIAL_TYPE == StructuralMaterialType.Concrete;
        }
    }
}
