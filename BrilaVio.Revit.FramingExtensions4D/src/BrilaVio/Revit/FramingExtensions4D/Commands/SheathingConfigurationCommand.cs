using Autodesk.Revit.Attributes;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace BrilaVio.Revit.FramingExtensions4D.Commands
{
    /// <summary>
    /// The Revit command that edits the sheathing configuration in its settings tree.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class SheathingConfigurationCommand : PartOrSheathingConfigurationCommand<SheathingConfigurationVM>
    {
        public SheathingConfigurationCommand() : base("SheathingConfiguration.xml")
        {
        }
    }
}
