// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A reference to an element, or to a point of it, that a dimension can measure to.
    /// </summary>
    public class Reference
    {
        internal Reference(Element element, XYZ globalPoint)
        {
            ElementId = element.Id;
            GlobalPoint = globalPoint;
        }

        public ElementId ElementId { get; }

        /// <summary>
        /// The referenced point in model space.
        /// </summary>
        public XYZ GlobalPoint { get; }
    }
}
