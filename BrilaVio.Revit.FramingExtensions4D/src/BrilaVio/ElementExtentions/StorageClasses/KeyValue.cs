namespace BrilaVio.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A setting stored on an element: its key and value.
    /// </summary>
    public class KeyValue
    {
    }
}
