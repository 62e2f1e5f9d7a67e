// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A view-specific line drawn in a view.
    /// </summary>
    public class DetailCurve : Element
    {
        public DetailCurve(Document document, ElementId id) : base(document, id)
        {
        }
    }
}
