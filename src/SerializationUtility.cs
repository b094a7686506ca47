/*
 * Converts objects of any type XmlSerializer can handle to and from XML strings, using UTF-8 bytes
 * in both directions. DeserializeFromXml encodes the string through StringToUTF8ByteArray and
 * reads it with DTD processing prohibited; SerializeToXml writes into a memory stream and decodes
 * the bytes through UTF8ByteArrayToString. The one-argument SerializeToXml is the unformatted form
 * of the two-argument one. No state is kept between calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    public class SerializationUtility
    {

        /// <summary>
        /// Deserialize from xml.
        /// </summary>
        /// <typeparam name="T">Object Class</typeparam>
        /// <param name="xml">xml specific to object</param>
        /// <returns>object of a specified class</returns>
        public static T DeserializeFromXml<T>(string xml)
        {
            T result;
            // The root element must match T, for example ErrorResponse for
            // OrderSelectedErrorResponse, or Deserialize throws InvalidOperationException.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            MemoryStream memStream = new MemoryStream(StringToUTF8ByteArray(xml));
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memStream, Encoding.UTF8);

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // With DTDs prohibited and no resolver, input holding a DOCTYPE declaration throws
            // instead of being processed.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (XmlReader xmlReader = XmlReader.Create(memStream, readerSettings))
            {
                result = (T)xmlSerializer.Deserialize(xmlReader);
            }

            return result;
        }

        /// <summary>
        /// serialize to xml.
        /// </summary>
        /// <typeparam name="T">Object Class</typeparam>
        /// <param name="obj">object</param>
        /// <returns>an xml string</returns>
        public static string SerializeToXml<T>(T obj)
        {
            return SerializeToXml<T>(obj, false);
        }

        /// <summary>
        /// serialize to xml with formatting.
        /// </summary>
        /// <typeparam name="T">Object Class</typeparam>
        /// <param name="obj">object</param>
        /// <returns>a formatted xml string</returns>
        public static string SerializeToXml<T>(T obj, bool format)
        {
            string returnValue = null;

            Encoding encoding = new UTF8Encoding(false); //no byte-order-mark will be written
            MemoryStream memStream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            XmlTextWriter xmlTextWriter = new XmlTextWriter(memStream, encoding);
            // When format is false the writer's default puts all XML on one line; true indents
            // each nested level with one tab.
            if (format)
            {
                xmlTextWriter.Formatting = Formatting.Indented;
                xmlTextWriter.Indentation = 1;
                xmlTextWriter.IndentChar = '\t';
            }

            serializer.Serialize(xmlTextWriter, obj);

            memStream = (MemoryStream)xmlTextWriter.BaseStream;

            // With no byte-order mark written, the decoded string starts directly with the XML
            // declaration rather than a U+FEFF character.
            returnValue = UTF8ByteArrayToString(memStream.ToArray());

            return returnValue;
        }

        public static string UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        /// <summary>
        /// A null argument throws ArgumentNullException from GetBytes, so DeserializeFromXml fails
        /// the same way on null xml.
        /// </summary>
        public static Byte[] StringToUTF8ByteArray(string stringData)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(stringData);
            return byteArray;
        }
    }

     
}
