using System;
using System.IO;
using System.Xml.Serialization;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Deep copies of serializable objects.
    /// </summary>
    public static class ObjectCopier
    {
        /// <summary>
        /// Copies source by writing it to XML and reading it back, so the copy shares no object with
        /// the source. Gives null (default) for a null source or when the type cannot be serialized.
        /// </summary>
        public static T CloneXML<T>(T source)
        {
            if (source == null)
            {
                return default(T);
            }
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var writer = new StringWriter())
                {
                    serializer.Serialize(writer, source);
                    using (var reader = new StringReader(writer.ToString()))
                    {
                        return (T)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
