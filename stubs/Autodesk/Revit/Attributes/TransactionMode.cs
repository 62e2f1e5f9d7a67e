// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.Attributes
{
    /// <summary>
    /// Who opens the transactions of a command.
    /// </summary>
    public enum TransactionMode
    {
        Manual = 1,
    }
}
