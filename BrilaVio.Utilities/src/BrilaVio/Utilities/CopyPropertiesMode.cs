using BrilaVio.Utilities.SerializationUtils.Attributes;
using BrilaVio.Utilities.SerializationUtils;

namespace BrilaVio.Utilities
{
    /// <summary>
    /// CopyPropertiesMode
    /// </summary>
    public enum CopyPropertiesMode
    {
        /// <summary>
        /// PropertyName="Property1Name"
        /// </summary>
        PropertyName,
        /// <summary>
        /// <<"Property1Name"/>>
        /// </summary>
        PropertyMatchAttribute,
        /// <summary>
        /// <<PropertyName="Property1Name" PropertyName="Property2Name">>
        /// </summary>
        PropertyNameAndMathAttribute
    }
   
}
