// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public ElementType(Document document, ElementId id) : base(document, id)
        {
        }
    }
}
