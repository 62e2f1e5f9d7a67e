using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrilaVio.CommonControls.UI.TreeConfiguration;
using BrilaVio.Revit.FramingExtensions4D.Forms;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using BrilaVio.Utilities.AppDomainUtils;

namespace BrilaVio.Revit.FramingExtensions4D.Commands
{
    /// <summary>
    /// The Revit command that opens the smart assemblies settings tree on the saved settings (new ones when
    /// none are saved or they cannot be read) and saves them when the window closes with OK.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class SmartAssembliesConfigurationCommand : IExternalCommand
    {
        private const string FileName = "SmartAssembliesSettings.xml";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            SmartAssembliesSettingsVM settings = (SmartAssembliesSettingsVM)ApplicationData.DeserializeXml(typeof(SmartAssembliesSettingsVM), FileName, true)
                ?? new SmartAssembliesSettingsVM();
            SmartAssembliesTreeWindowVM viewModel = new SmartAssembliesTreeWindowVM(settings)
            {
                ProjectDocument = commandData.Application.ActiveUIDocument.Document,
            };
            if (new TreeConfigMainWindow(viewModel).ShowDialog() != true)
            {
                return Result.Cancelled;
            }
            ApplicationData.SerializeXml(settings, FileName);
            return Result.Succeeded;
        }
    }
}
