/*
 * Checks that LineComparer lets a HashSet fold a line rebuilt from equal points into the first
 * one. The same segment with its ends swapped stays a separate entry, so three lines leave two.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BrilaVio.Geometry;
using Xunit;

namespace BrilaVio.Tests.Geometry
{
    public class LineComparerTests
    {
        [Fact]
        public void HashSet_FoldsEqualLinesAndKeepsReversedApart()
        {
            XYZ a = new XYZ(0, 0, 0);
            XYZ b = new XYZ(1, 2, 3);
            Line line = Line.CreateBound(a, b);
            Line same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
            Line reversed = Line.CreateBound(b, a);

            HashSet<Line> lines = new HashSet<Line>(new[] { line, same, reversed }, new LineComparer());

            Assert.Equal(new[] { line, reversed }, lines);
        }
    }
}
