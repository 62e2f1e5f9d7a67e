/*
 * Pairs a Revit dimension with an independent tag, so the two can be carried together as one
 * settable value.
 */
namespace BrilaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Autodesk.Revit.DB.Dimension Dimension { get; set; }
        public Autodesk.Revit.DB.IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both references exactly as given, with no null check.
        /// </summary>
        public DimensionAndTag(Autodesk.Revit.DB.Dimension dimension, Autodesk.Revit.DB.IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
