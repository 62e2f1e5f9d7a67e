// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document, ElementId id, FamilySymbol symbol) : base(document, id)
        {
            Symbol = symbol;
        }

        public FamilySymbol Symbol { get; }
    }
}
