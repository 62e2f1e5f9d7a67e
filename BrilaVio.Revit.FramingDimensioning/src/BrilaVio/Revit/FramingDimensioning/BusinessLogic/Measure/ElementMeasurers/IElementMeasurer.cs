using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BrilaVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Measures an item by creating dimensions for it.
    /// </summary>
    /// <typeparam name="T">The kind of item measured.</typeparam>
    public interface IElementMeasurer<T>
    {
        /// <summary>
        /// Dimensions the item and returns the dimensions created.
        /// </summary>
        IEnumerable<Dimension> Measure(T item);
    }
}
