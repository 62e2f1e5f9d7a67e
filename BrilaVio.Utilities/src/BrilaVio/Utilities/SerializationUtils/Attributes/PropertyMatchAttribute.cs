using System;

namespace BrilaVio.Utilities.SerializationUtils.Attributes
{
    /// <summary>
    /// Marks a property that is matched with another when properties are copied
    /// (see <see cref="CopyPropertiesMode.PropertyMatchAttribute"/>).
    /// </summary>
    public class PropertyMatchAttribute : Attribute
    {
    }
}
