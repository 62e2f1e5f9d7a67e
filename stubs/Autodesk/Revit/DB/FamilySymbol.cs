// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A type of a family.
    /// </summary>
    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document, ElementId id, Family family) : base(document, id)
        {
            Family = family;
        }

        public Family Family { get; }
    }
}
