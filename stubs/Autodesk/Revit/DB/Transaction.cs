// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Groups changes to a document; the stand-in only keeps the status.
    /// </summary>
    public class Transaction : IDisposable
    {
        public Transaction(Document document, string name)
        {
            Document = document;
            Name = name;
        }

        public Document Document { get; }

        public string Name { get; }

        public TransactionStatus Status { get; private set; } = TransactionStatus.Uninitialized;

        public TransactionStatus Start()
        {
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            return Status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            return Status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus()
        {
            return Status;
        }

        public void Dispose()
        {
        }
    }
}
