/*
 * Provides an ICutsPrecollector that ignores the element and faces it receives and returns
 * whatever list Cuts holds, which is empty unless a caller fills it.
 */
using System.Collections.Generic;
using BrilaVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BrilaVio.GeometryAnalyzer.Models;

namespace BrilaVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Заглушка: реза нет.
    /// </summary>
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } =new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement,
                                    List<FaceInfo> allFacesCur)
        {
            // Returns the list currently held in Cuts rather than a copy, so a caller that edits
            // the result also changes Cuts.
            return Cuts;
        }
    }
}
