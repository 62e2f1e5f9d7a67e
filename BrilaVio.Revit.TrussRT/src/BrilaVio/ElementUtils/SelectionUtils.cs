using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BrilaVio.ElementUtils
{
    /// <summary>
    /// Reads the user's selection.
    /// </summary>
    public static class SelectionUtils
    {
        /// <summary>
        /// The elements of the current selection of the document, in selection order.
        /// </summary>
        public static List<Element> GetSelectionElements(UIDocument uiDoc)
        {
            List<Element> elements = new List<Element>();
            foreach (ElementId id in uiDoc.Selection.GetElementIds())
            {
                elements.Add(uiDoc.Document.GetElement(id));
            }
            return elements;
        }
    }
}
