// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// The UI application handed to an external application while Revit starts up.
    /// </summary>
    public class UIControlledApplication
    {
        /// <summary>
        /// The application-level settings.
        /// </summary>
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}
