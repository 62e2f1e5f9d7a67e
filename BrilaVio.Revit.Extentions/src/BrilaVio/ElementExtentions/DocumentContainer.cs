using Autodesk.Revit.UI;

namespace BrilaVio.ElementExtentions
{
    /// <summary>
    /// Holds the document that the element helpers work on.
    /// </summary>
    public class DocumentContainer
    {
        /// <summary>
        /// A container for the given UI document.
        /// </summary>
        public DocumentContainer(UIDocument uiDoc)
        {
            UiDoc = uiDoc;
        }

        /// <summary>
        /// The UI document.
        /// </summary>
        public UIDocument UiDoc { get; }
    }
}
