// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// What Revit hands to a command: the running session and the journal data of the run.
    /// </summary>
    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application, IDictionary<string, string> journalData)
        {
            Application = application;
            JournalData = journalData;
        }

        public UIApplication Application { get; }

        /// <summary>
        /// The key/value pairs recorded in the journal for this run of the command.
        /// </summary>
        public IDictionary<string, string> JournalData { get; set; }
    }
}
