// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// The id of an element in a document; equal ids have equal values.
    /// </summary>
    public class ElementId
    {
        public ElementId(long id)
        {
            Value = id;
        }

        public long Value { get; }

        public override bool Equals(object obj)
        {
            return obj is ElementId other && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
