// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Started = 1,
        Committed = 3,
    }
}
