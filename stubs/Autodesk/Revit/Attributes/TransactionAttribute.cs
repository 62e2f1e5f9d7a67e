// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;

namespace Autodesk.Revit.Attributes
{
    /// <summary>
    /// Marks a command class with its transaction mode; Manual: the command opens its own transactions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; }
    }
}
