// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Finds the elements of a document that pass its filters.
    /// </summary>
    public class FilteredElementCollector
    {
        private readonly Document _document;
        private Type _type = typeof(Element);

        public FilteredElementCollector(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Keeps only the elements of the given class or a class derived from it.
        /// </summary>
        public FilteredElementCollector OfClass(Type type)
        {
            _type = type;
            return this;
        }

        /// <summary>
        /// The first element that passes, or null.
        /// </summary>
        public Element FirstElement()
        {
            return _document.Elements.FirstOrDefault(e => _type.IsInstanceOfType(e));
        }
    }
}
