// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Groups changes to a document; the stand-in changes the document at once and only tells the status.
    /// </summary>
    public class Transaction : IDisposable
    {
        public Transaction(Document document, string name)
        {
        }

        public TransactionStatus Start()
        {
            return TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            return TransactionStatus.Committed;
        }

        public void Dispose()
        {
        }
    }
}
