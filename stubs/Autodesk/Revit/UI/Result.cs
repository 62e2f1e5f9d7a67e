// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.UI
{
    /// <summary>
    /// How a command ended.
    /// </summary>
    public enum Result
    {
        Succeeded = 0,
        Cancelled = 1,
    }
}
