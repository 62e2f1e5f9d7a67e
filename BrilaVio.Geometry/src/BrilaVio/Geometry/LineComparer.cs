/*
 * Gives Revit lines an equality and hash rule for hashed collections such as HashSet or
 * Dictionary, with equality decided by AreLinesEqual and hashing by the line's endpoints.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using static BrilaVio.Geometry.CurveUtils;
using static BrilaVio.Geometry.LineUtils;

namespace BrilaVio.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // The hash comes from the text of endpoints 0 and 1 joined in that order.
                string endPointsText = string.Concat(GetEndPoint(obj, 0).ToString()
                                                , GetEndPoint(obj, 1).ToString());
                return endPointsText.GetHashCode();
            }
            catch { }
            // Reached when reading the endpoints throws; the line's own hash is used instead.
            return obj.GetHashCode();
        }
    }
}
