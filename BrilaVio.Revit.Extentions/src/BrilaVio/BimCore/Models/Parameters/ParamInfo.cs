using Autodesk.Revit.DB;
using BrilaVio.BimCore.Enums;

namespace BrilaVio.BimCore.Models.Parameters
{
    /// <summary>
    /// A parameter entry of a parameter picker, identified by its uid.
    /// </summary>
    public class ParamInfo
    {
        /// <summary>
        /// An empty entry; set the properties.
        /// </summary>
        public ParamInfo()
        {
        }

        /// <summary>
        /// An entry with the given uid and display name.
        /// </summary>
        public ParamInfo(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        /// <summary>
        /// The unique id of the parameter.
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// The display name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Where the parameter comes from.
        /// </summary>
        public ParameterSource Source { get; set; }

        /// <summary>
        /// The storage type of the parameter's value.
        /// </summary>
        public StorageType ParamStorageType { get; set; }

        /// <summary>
        /// True when the value cannot be changed.
        /// </summary>
        public bool IsReadOnly { get; set; }
    }
}
