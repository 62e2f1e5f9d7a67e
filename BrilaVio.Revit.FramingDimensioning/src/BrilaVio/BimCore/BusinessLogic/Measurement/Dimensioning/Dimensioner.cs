using Autodesk.Revit.DB;

namespace BrilaVio.BimCore.BusinessLogic.Measurement.Dimensioning
{
    /// <summary>
    /// Creates dimensions in a document, in its dimension style.
    /// </summary>
    public class Dimensioner
    {
        private readonly Document _document;

        public Dimensioner(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// The style of the dimensions created; null leaves the document's default.
        /// </summary>
        public DimensionType DimensionType { get; set; }

        /// <summary>
        /// Creates a dimension in the view, along the line, between the references.
        /// </summary>
        public Dimension CreateDimension(View view, Line line, ReferenceArray references)
        {
            if (DimensionType == null)
            {
                return _document.Create.NewDimension(view, line, references);
            }
            return _document.Create.NewDimension(view, line, references, DimensionType);
        }
    }
}
