// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ReferenceArray : IEnumerable<Reference>
    {
        private readonly List<Reference> _references = new List<Reference>();

        public int Size => _references.Count;

        public Reference get_Item(int index)
        {
            return _references[index];
        }

        public void Append(Reference reference)
        {
            _references.Add(reference);
        }

        public IEnumerator<Reference> GetEnumerator()
        {
            return _references.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
