// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A model: its elements, found by id. The stand-in host fills Elements when it reads a model file.
    /// </summary>
    public class Document
    {
        public Document()
        {
            Create = new Creation.Document(this);
        }

        public Creation.Document Create { get; }

        public View ActiveView { get; set; }

        /// <summary>
        /// Every element of the model, in the order they were added.
        /// </summary>
        public IList<Element> Elements { get; } = new List<Element>();

        public Element GetElement(ElementId id)
        {
            return Elements.FirstOrDefault(e => e.Id.Equals(id));
        }
    }
}
