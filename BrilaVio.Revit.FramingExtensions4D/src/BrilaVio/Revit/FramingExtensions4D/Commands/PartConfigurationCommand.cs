using Autodesk.Revit.Attributes;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace BrilaVio.Revit.FramingExtensions4D.Commands
{
    /// <summary>
    /// The Revit command that edits the part configuration in its settings tree.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PartConfigurationCommand : PartOrSheathingConfigurationCommand<PartConfigurationVM>
    {
        public PartConfigurationCommand() : base("PartConfiguration.xml")
        {
        }
    }
}
