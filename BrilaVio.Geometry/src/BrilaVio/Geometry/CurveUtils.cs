using Autodesk.Revit.DB;

namespace BrilaVio.Geometry
{
    /// <summary>
    /// Curve helpers.
    /// </summary>
    public static class CurveUtils
    {
        /// <summary>
        /// The start (0) or end (1) point of curve.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
