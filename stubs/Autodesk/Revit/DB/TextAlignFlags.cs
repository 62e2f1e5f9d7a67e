// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Horizontal and vertical alignment of a text note; the parts only pass the type around.
    /// </summary>
    [Flags]
    public enum TextAlignFlags
    {
    }
}
