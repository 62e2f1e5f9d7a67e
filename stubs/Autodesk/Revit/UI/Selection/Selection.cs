// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>
    /// The ids of the elements selected in the active document.
    /// </summary>
    public class Selection
    {
        private List<ElementId> _ids = new List<ElementId>();

        public ICollection<ElementId> GetElementIds()
        {
            return new List<ElementId>(_ids);
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            _ids = new List<ElementId>(elementIds);
        }
    }
}
