// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A named value of an element, stored as one StorageType.
    /// </summary>
    public class Parameter
    {
        private object _value;

        public Parameter(string name, StorageType storageType, object value)
        {
            Definition = new Definition(name);
            StorageType = storageType;
            _value = value;
        }

        public Definition Definition { get; }

        public StorageType StorageType { get; }

        public string AsString()
        {
            return _value as string;
        }

        public int AsInteger()
        {
            return _value is int i ? i : 0;
        }

        public string AsValueString()
        {
            return _value?.ToString();
        }

        public bool Set(string value)
        {
            return SetValue(StorageType.String, value);
        }

        public bool Set(int value)
        {
            return SetValue(StorageType.Integer, value);
        }

        /// <summary>
        /// Revit refuses a value of another storage type.
        /// </summary>
        private bool SetValue(StorageType storageType, object value)
        {
            if (storageType != StorageType)
            {
                return false;
            }
            _value = value;
            return true;
        }
    }
}
