using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BrilaVio.Utilities.SerializationUtils
{
    /// <summary>
    /// XML serialization to and from files through XmlSerializer.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Writes obj as XML (serializer of its runtime type) to fullPath, creating or overwriting the file.
        /// </summary>
        public static void SerializeXml(object obj, string fullPath)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (FileStream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Reads fullPath into an instance of type. With catchExceptions, any error gives null; otherwise
        /// errors propagate. With useCanDeserializeToCheck, a document the serializer cannot read gives null.
        /// </summary>
        public static object DeserializeXml(Type type, string fullPath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                using (XmlReader reader = XmlReader.Create(fullPath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
