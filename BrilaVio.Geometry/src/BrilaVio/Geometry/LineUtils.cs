using Autodesk.Revit.DB;

namespace BrilaVio.Geometry
{
    /// <summary>
    /// Line helpers.
    /// </summary>
    public static class LineUtils
    {
        /// <summary>
        /// True when both lines have the same end points in the same order, compared by the points'
        /// text (as <see cref="LineComparer"/> hashes them); a reversed line is not equal.
        /// </summary>
        public static bool AreLinesEqual(Line a, Line b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (a == null || b == null)
            {
                return false;
            }
            return CurveUtils.GetEndPoint(a, 0).ToString() == CurveUtils.GetEndPoint(b, 0).ToString()
                && CurveUtils.GetEndPoint(a, 1).ToString() == CurveUtils.GetEndPoint(b, 1).ToString();
        }
    }
}
