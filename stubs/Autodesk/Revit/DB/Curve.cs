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

        /// <summary>
        /// The start (0) or end (1) point.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            return _endPoints[index];
        }

        /// <summary>
        /// A reference to the start (0) or end (1) point that a dimension can measure to; null when the curve is
        /// no element's location.
        /// </summary>
        public Reference GetEndPointReference(int index)
        {
            return Owner == null ? null : new Reference(Owner, GetEndPoint(index));
        }

        /// <summary>
        /// The element whose location curve this is; set when the element's location is set.
        /// </summary>
        internal Element Owner { get; set; }
    }
}
