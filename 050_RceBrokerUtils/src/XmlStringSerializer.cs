using System.IO;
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
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}
