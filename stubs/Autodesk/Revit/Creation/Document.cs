// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    /// <summary>
    /// Creates elements in its document.
    /// </summary>
    public class Document
    {
        private readonly Autodesk.Revit.DB.Document _document;

        public Document(Autodesk.Revit.DB.Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Creates a dimension in the view along the line between the references, in the document's default style.
        /// </summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references)
        {
            return NewDimension(view, line, references, null);
        }

        /// <summary>
        /// Creates a dimension in the view along the line between the references, in the given style, and adds it
        /// to the document. With two references its value is the distance between their points along the line.
        /// </summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            long next = _document.Elements.Select(e => e.Id.Value).DefaultIfEmpty(0).Max() + 1;
            Dimension dimension = new Dimension(_document, new ElementId(next))
            {
                View = view,
                Curve = line,
                References = references,
                DimensionType = dimensionType,
            };
            if (references.Size == 2)
            {
                XYZ span = references.get_Item(1).GlobalPoint.Subtract(references.get_Item(0).GlobalPoint);
                dimension.Value = Math.Abs(span.DotProduct(line.Direction));
            }
            _document.Elements.Add(dimension);
            return dimension;
        }
    }
}
