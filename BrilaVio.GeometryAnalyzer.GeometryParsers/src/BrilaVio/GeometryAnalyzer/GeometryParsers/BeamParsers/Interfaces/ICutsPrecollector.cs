using System.Collections.Generic;
using BrilaVio.GeometryAnalyzer.Models;

namespace BrilaVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Collects the cuts that may apply to a parsed element, from the faces found on it.
    /// </summary>
    public interface ICutsPrecollector
    {
        /// <summary>
        /// Returns the possible cuts of parsedElement, given all of its current faces.
        /// </summary>
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
