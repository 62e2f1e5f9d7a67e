using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrilaVio.CommonControls.UI.TreeConfiguration;
using BrilaVio.Repository.Configuration;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using BrilaVio.Utilities.AppDomainUtils;

namespace BrilaVio.Revit.FramingExtensions4D.Commands
{
    /// <summary>
    /// Opens the part or sheathing settings tree on the configuration saved under the file name (a new one when
    /// none is saved or it cannot be read) and saves it when the window closes with OK.
    /// </summary>
    public abstract class PartOrSheathingConfigurationCommand<T> : IExternalCommand
        where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        private readonly string _fileName;

        protected PartOrSheathingConfigurationCommand(string fileName)
        {
            _fileName = fileName;
        }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            T configuration = (T)ApplicationData.DeserializeXml(typeof(T), _fileName, true) ?? new T();
            if (new TreeConfigMainWindow(new PartOrSheathingConfigurationTreeWindowVM<T>(configuration)).ShowDialog() != true)
            {
                return Result.Cancelled;
            }
            ApplicationData.SerializeXml(configuration, _fileName);
            return Result.Succeeded;
        }
    }
}
