namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// Kind of host a frame is built in. The names are also image folder names.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
