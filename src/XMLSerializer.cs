/*
 * Thin wrapper over XmlSerializer that converts between objects and XML strings in memory.
 */
using System.IO;
using System.Xml.Serialization;


namespace InvoiceXMLConvertEdi210
{
    public class XMLSerializer
    {
        public T Deserialize<T>(string input) where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                // Throws InvalidOperationException when the XML is malformed or its root does not
                // match T.
                return (T)ser.Deserialize(sr);
            }
        }

        public string Serialize<T>(T ObjectToSerialize)
        {
            // Uses the runtime type, so derived objects keep their own properties.
            XmlSerializer xmlSerializer = new XmlSerializer(ObjectToSerialize.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, ObjectToSerialize);
                return textWriter.ToString();
            }
        }
    }
}
