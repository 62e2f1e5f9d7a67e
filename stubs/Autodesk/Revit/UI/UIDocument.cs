// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Selection.Selection Selection { get; } = new Selection.Selection();

        public View ActiveView
        {
            get { return Document.ActiveView; }
        }
    }
}
