using System;

namespace BrilaVio.Utilities.SerializationUtils.Attributes
{
    /// <summary>
    /// Names the property that a marked property is matched with when properties are copied
    /// (see <see cref="CopyPropertiesMode.PropertyMatchAttribute"/>).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class PropertyMatchAttribute : Attribute
    {
        /// <summary>
        /// The name of the matching property.
        /// </summary>
        public string PropertyName { get; set; }
    }
}
