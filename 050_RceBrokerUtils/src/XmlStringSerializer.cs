using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RceBrokerUtils
{
    /// <summary>Reads and writes the XML files exchanged with the translation engine.</summary>
    public static class XmlStringSerializer
    {
        public static T FromXmlString<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static string ToXmlString<T>(T value)
        {
            // No declaration: a string's would say UTF-16, while the files are written as UTF-8.
            using (var text = new StringWriter())
            {
                using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                    new XmlSerializer(typeof(T)).Serialize(writer, value);
                return text.ToString();
            }
        }
    }
}
