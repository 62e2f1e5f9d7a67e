using Autodesk.Revit.DB;

namespace BrilaVio.Revit.FramingDimensioning.DataAccess.Repositories
{
    /// <summary>
    /// Finds the dimension styles of a document.
    /// </summary>
    public class DimensionTypesRepository
    {
        private readonly Document _document;

        public DimensionTypesRepository(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// The dimension style with the given id, or null when the document has none with that id.
        /// </summary>
        public DimensionType GetDimensionType(ElementId id)
        {
            return _document.GetElement(id) as DimensionType;
        }
    }
}
