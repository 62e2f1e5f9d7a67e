/*
 * Checks SingleElementMeasurerGeneric on an element with a straight location line. With no view
 * given, it makes one dimension in the document's active view, measuring the element's own length
 * between two references to that element. It takes the dimension type from the document by the
 * rule type's id, so a type missing from the document leaves the dimension with none. A null
 * element gives null.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrilaVio.ElementExtentions;
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using BrilaVio.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingDimensioning
{
    public class SingleElementMeasurerGenericTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Measure_WithNoView_DimensionsTheElementLengthInTheActiveViewInTheDocumentsType(bool typeInDocument)
        {
            Document doc = new Document();
            DimensionType type = new DimensionType(doc, new ElementId(2));
            View activeView = new View(doc, new ElementId(3));
            // The line runs from (1,2,3) to (4,6,3), so its length is sqrt(3² + 4² + 0²) = 5, the
            // value asserted below.
            Element beam = new Element(doc, new ElementId(1))
            {
                Location = new LocationCurve(Line.CreateBound(new XYZ(1, 2, 3), new XYZ(4, 6, 3))),
            };
            doc.Elements.Add(beam);
            doc.Elements.Add(activeView);
            if (typeInDocument)
            {
                doc.Elements.Add(type);
            }
            doc.ActiveView = activeView;
            // This is a second DimensionType object with the same id 2; the dimension must end up
            // with the document's own instance, not this one.
            ElementMeasureRule rule = new ElementMeasureRule { DimensionType = new DimensionType(doc, new ElementId(2)) };
            SingleElementMeasurerGeneric measurer = new SingleElementMeasurerGeneric(
                new DocumentContainer(new UIDocument(doc)), rule, new DimensionTypesRepository(doc), null);

            Dimension dimension = Assert.Single(measurer.Measure(beam));

            // The comparison allows nine decimal places because the length is computed in floating
            // point.
            Assert.Equal(5.0, dimension.Value.Value, 9);
            Assert.Same(typeInDocument ? type : null, dimension.DimensionType);
            Assert.Same(activeView, dimension.View);
            Assert.Equal(new[] { beam.Id, beam.Id }, dimension.References.Select(r => r.ElementId));
        }

        [Fact]
        public void Measure_NoElement_ReturnsNull()
        {
            Document doc = new Document();
            SingleElementMeasurerGeneric measurer = new SingleElementMeasurerGeneric(
                new DocumentContainer(new UIDocument(doc)), new ElementMeasureRule(), new DimensionTypesRepository(doc), null);

            Assert.Null(measurer.Measure(null));
        }
    }
}
