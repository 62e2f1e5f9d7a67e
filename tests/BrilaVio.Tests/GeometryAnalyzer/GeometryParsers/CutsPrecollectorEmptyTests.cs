/*
 * Checks that CutsPrecollectorEmpty, called through ICutsPrecollector, finds no cuts even when
 * given a face and a null first argument. It returns the very list it exposes as Cuts rather than
 * a new one.
 */
using System.Collections.Generic;
using BrilaVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BrilaVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using BrilaVio.GeometryAnalyzer.Models;
using Xunit;

namespace BrilaVio.Tests.GeometryAnalyzer.GeometryParsers
{
    public class CutsPrecollectorEmptyTests
    {
        [Fact]
        public void CollectPossibleCuts_ReturnsItsOwnEmptyList()
        {
            CutsPrecollectorEmpty empty = new CutsPrecollectorEmpty();
            ICutsPrecollector collector = empty;

            List<CutInfo> cuts = collector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() });

            Assert.Same(empty.Cuts, cuts);
            Assert.Empty(cuts);
        }
    }
}
