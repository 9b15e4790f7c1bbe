using Newtonsoft.Json;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Common.Functions
{
    /// <summary>
    /// XML (XmlSerializer) and JSON (Json.NET) text of objects.
    /// </summary>
    public static class Serialization
    {
        /// <summary>
        /// Indented XML of the object's own type, declared as utf-8 so that it can be written to
        /// a file as it is.
        /// </summary>
        public static string SerializeToString<T>(this T obj)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var sw = new Utf8StringWriter())
            {
                using (var xw = XmlWriter.Create(sw, new XmlWriterSettings { Indent = true }))
                {
                    serializer.Serialize(xw, obj);
                }
                return sw.ToString();
            }
        }

        public static T DeserializeXmlString<T>(string xml)
        {
            using (var sr = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
            }
        }

        public static T DeserializeFile<T>(string file)
        {
            using (var fs = File.OpenRead(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
            }
        }

        public static string JsonObjectToString(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T JsonStringToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => new UTF8Encoding(false);
        }
    }
}
