// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A linear dimension in a view, between references along a line.
    /// </summary>
    public class Dimension : Element
    {
        public Dimension(Document document, ElementId id) : base(document, id)
        {
        }

        public View View { get; set; }

        public Curve Curve { get; set; }

        public ReferenceArray References { get; set; }

        public DimensionType DimensionType { get; set; }

        /// <summary>
        /// The measured length, in feet.
        /// </summary>
        public double? Value { get; set; }
    }
}
