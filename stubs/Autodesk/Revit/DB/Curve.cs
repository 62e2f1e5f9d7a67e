// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A bound curve between two end points.
    /// </summary>
    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        public abstract double Length { get; }

        /// <summary>
        /// The start (0) or end (1) point.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            return _endPoints[index];
        }
    }
}
