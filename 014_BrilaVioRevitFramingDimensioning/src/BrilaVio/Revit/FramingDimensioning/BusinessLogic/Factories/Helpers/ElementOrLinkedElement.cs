using Autodesk.Revit.DB;

namespace BrilaVio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>
    /// An element of the host model or of a linked model.
    /// </summary>
    public class ElementOrLinkedElement
    {
        public ElementOrLinkedElement(Element element, bool isLinked)
        {
            Element = element;
            IsLinked = isLinked;
        }

        /// <summary>
        /// The element, in the document it belongs to.
        /// </summary>
        public Element Element { get; }

        /// <summary>
        /// True when the element comes from a linked model.
        /// </summary>
        public bool IsLinked { get; }
    }
}
