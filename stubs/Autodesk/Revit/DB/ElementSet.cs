// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A set of elements; Revit hands an empty one to a command, which names the failing elements in it.
    /// </summary>
    public class ElementSet
    {
    }
}
