/*
 * Takes the first selected family instance whose family name matches FAMILY_GRID_LEFTPART under
 * StringUtils.CompareByLeft and passes it, with the auto flag and truss mode, to the instance
 * overload of Modify3DGrid.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;
using BrilaVio.ElementUtils;
using BrilaVio.Utilities;

namespace BrilaVio.Revit.TrussRT
{
    public partial class Core
    {
        private void Modify3DGrid(bool auto, string trussmode)
        {
            // Stays null when nothing in the selection matches, and is still passed on.
            FamilyInstance instance = null;
            MuiProgress.Status("Reading model...");
            var selection = SelectionUtils.GetSelectionElements(uiApp.ActiveUIDocument);
            foreach (Element element in selection)
            {
                if (element is FamilyInstance)
                {
                    FamilyInstance familyInstance = (FamilyInstance)element;
                    if (StringUtils.CompareByLeft(familyInstance.Symbol.Family.Name, FAMILY_GRID_LEFTPART))
                    {
                        instance = familyInstance;
                        // Only the first match in selection order is used; any later matches are
                        // ignored.
                        break;
                    }
                }
            }
            Modify3DGrid(instance, auto, trussmode);
        }
    }
}
