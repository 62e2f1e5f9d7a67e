// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// A command that Revit runs when the user picks it; an add-in's manifest names the class.
    /// </summary>
    public interface IExternalCommand
    {
        /// <summary>
        /// Runs the command; on failure it may fill the message and the elements to show the user.
        /// </summary>
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
