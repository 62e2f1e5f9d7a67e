using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrilaVio.ElementExtentions;
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using BrilaVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using BrilaVio.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace BrilaVio.Tests.Part014
{
    public class SingleElementMeasurerGenericTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Measure_DimensionsTheElementLengthInTheRuleTypeAndView(bool withView)
        {
            Document doc = new Document();
            DimensionType type = new DimensionType(doc, new ElementId(2));
            View activeView = new View(doc, new ElementId(3));
            View view = new View(doc, new ElementId(4));
            Element beam = new Element(doc, new ElementId(1))
            {
                Location = new LocationCurve(Line.CreateBound(new XYZ(1, 2, 3), new XYZ(4, 6, 3))),
            };
            foreach (Element e in new Element[] { beam, type, activeView, view })
            {
                doc.Elements.Add(e);
            }
            doc.ActiveView = activeView;
            ElementMeasureRule rule = new ElementMeasureRule { DimensionType = new DimensionType(doc, new ElementId(2)) };
            SingleElementMeasurerGeneric measurer = new SingleElementMeasurerGeneric(
                new DocumentContainer(new UIDocument(doc)), rule, new DimensionTypesRepository(doc), withView ? view : null);

            Dimension dimension = Assert.Single(measurer.Measure(beam));

            Assert.Equal(5.0, dimension.Value.Value, 9);
            Assert.Same(type, dimension.DimensionType);
            Assert.Same(withView ? view : activeView, dimension.View);
            Assert.Equal(new[] { beam.Id, beam.Id }, dimension.References.Select(r => r.ElementId));
            Assert.Same(dimension, doc.GetElement(dimension.Id));
            Assert.Equal(5, doc.Elements.Count);
        }

        [Fact]
        public void Measure_NoElement_ReturnsNull()
        {
            Document doc = new Document();
            SingleElementMeasurerGeneric measurer = new SingleElementMeasurerGeneric(
                new DocumentContainer(new UIDocument(doc)), new ElementMeasureRule(), new DimensionTypesRepository(doc), null);

            Assert.Null(measurer.Measure(null));
            Assert.Empty(doc.Elements);
        }
    }
}
