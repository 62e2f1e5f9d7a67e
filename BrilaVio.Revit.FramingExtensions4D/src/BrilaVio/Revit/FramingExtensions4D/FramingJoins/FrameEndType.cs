namespace BrilaVio.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// Layout code of a frame end joint.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}
