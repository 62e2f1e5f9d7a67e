using Autodesk.Revit.DB;

namespace BrilaVio.BimCore.Models.Parameters
{
    /// <summary>
    /// A parameter described by its name and storage type; a virtual one stands for an action, not a real parameter.
    /// </summary>
    public class ParameterInfo
    {
        /// <summary>
        /// A parameter with the given name and storage type.
        /// </summary>
        public ParameterInfo(string name, StorageType storageType)
        {
            Name = name;
            StorageType = storageType;
        }

        /// <summary>
        /// The display name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The storage type of the parameter's value.
        /// </summary>
        public StorageType StorageType { get; }

        /// <summary>
        /// True when the entry is not a real parameter.
        /// </summary>
        public bool Virtual { get; set; }

        /// <summary>
        /// The unique id of the parameter.
        /// </summary>
        public string Uid { get; set; }
    }
}
