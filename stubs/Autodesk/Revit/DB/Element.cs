// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// An element of a document, with its parameters and location.
    /// </summary>
    public class Element
    {
        private Location _location;

        public Element(Document document, ElementId id)
        {
            Document = document;
            Id = id;
        }

        public Document Document { get; }

        public ElementId Id { get; }

        public virtual string Name { get; set; }

        public Category Category { get; set; }

        /// <summary>
        /// Setting a location curve makes this element the one its end point references refer to.
        /// </summary>
        public Location Location
        {
            get { return _location; }
            set
            {
                _location = value;
                if (value is LocationCurve locationCurve)
                {
                    locationCurve.Curve.Owner = this;
                }
            }
        }

        /// <summary>
        /// The element's parameters; the stand-in host fills them when it builds the model.
        /// </summary>
        public IList<Parameter> Parameters { get; } = new List<Parameter>();

        /// <summary>
        /// The first parameter with the given name, or null.
        /// </summary>
        public Parameter LookupParameter(string name)
        {
            return Parameters.FirstOrDefault(p => p.Definition.Name == name);
        }
    }
}
