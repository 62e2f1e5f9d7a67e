using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;

namespace BrilaVio.Revit.TrussRT
{
    /// <summary>
    /// Sets the truss mode of the selected 3D grid family instance in the running Revit session.
    /// </summary>
    public partial class Core
    {
        /// <summary>
        /// The start of the family name of the 3D grid family.
        /// </summary>
        private const string FAMILY_GRID_LEFTPART = "3DGrid";

        /// <summary>
        /// The name of the grid instance's parameter that holds the truss mode.
        /// </summary>
        private const string PARAMETER_TRUSSMODE = "trussmode";

        /// <summary>
        /// The name of the grid instance's Yes/No parameter that holds the auto flag.
        /// </summary>
        private const string PARAMETER_AUTO = "auto";

        private readonly UIApplication uiApp;

        /// <summary>
        /// Works on the active document of the given running session.
        /// </summary>
        public Core(UIApplication uiApp)
        {
            this.uiApp = uiApp;
        }

        /// <summary>
        /// Writes the truss mode and the auto flag into the 3D grid instance of the current selection.
        /// </summary>
        public void Run(bool auto, string trussmode)
        {
            Modify3DGrid(auto, trussmode);
        }

        /// <summary>
        /// Writes the truss mode and the auto flag into the grid instance's parameters of those names in
        /// one transaction; with no instance it changes nothing and says that no 3D grid is selected.
        /// </summary>
        private void Modify3DGrid(FamilyInstance instance, bool auto, string trussmode)
        {
            if (instance == null)
            {
                MuiProgress.Status("No 3D grid selected.");
                return;
            }
            using (Transaction transaction = new Transaction(instance.Document, "Modify 3D grid"))
            {
                transaction.Start();
                instance.LookupParameter(PARAMETER_TRUSSMODE)?.Set(trussmode);
                instance.LookupParameter(PARAMETER_AUTO)?.Set(auto ? 1 : 0);
                transaction.Commit();
            }
        }
    }
}
