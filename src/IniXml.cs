using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ClientUpdater
{
    /// <summary>
    /// Reads and writes the launcher's settings files, XML documents of the form
    /// &lt;root&gt;&lt;section&gt;&lt;key&gt;value&lt;/key&gt;&lt;/section&gt;&lt;/root&gt;.
    /// </summary>
    public class IniXml
    {
        private XmlDocument document = new XmlDocument();

        public IniXml(TextReader reader)
        {
            document.Load(reader);
        }

        /// <summary>
        /// Returns the inner text of the first node the XPath matches, or null when none does.
        /// </summary>
        public string getXmlString(string xpath)
        {
            XmlNode node = document.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText;
        }

        public static void WriteToStream(TextWriter writer, Dictionary<string, Dictionary<string, string>> data)
        {
            using (XmlWriter xml = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartElement("root");
                foreach (KeyValuePair<string, Dictionary<string, string>> section in data)
                {
                    xml.WriteStartElement(section.Key);
                    foreach (KeyValuePair<string, string> entry in section.Value)
                        xml.WriteElementString(entry.Key, entry.Value);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }
    }
}
