// Stand-in for the Revit API (not on this machine): the structural material kinds the code names.
namespace Autodesk.Revit.DB.Structure
{
    /// <summary>
    /// Structural material class of a family or element.
    /// </summary>
    public enum StructuralMaterialType
    {
        Wood,
        Steel,
        Concrete
    }
}
