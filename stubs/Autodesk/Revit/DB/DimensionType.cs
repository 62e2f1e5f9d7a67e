// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A dimension style.
    /// </summary>
    public class DimensionType : ElementType
    {
        public DimensionType(Document document, ElementId id) : base(document, id)
        {
        }
    }
}
