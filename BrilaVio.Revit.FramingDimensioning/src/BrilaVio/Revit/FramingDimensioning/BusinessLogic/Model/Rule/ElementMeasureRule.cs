using Autodesk.Revit.DB;

namespace BrilaVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>
    /// How an element is measured: the dimension style its dimensions use.
    /// </summary>
    public class ElementMeasureRule
    {
        /// <summary>
        /// The dimension style of the dimensions created by this rule.
        /// </summary>
        public DimensionType DimensionType { get; set; }
    }
}
