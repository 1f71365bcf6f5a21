/*
 * Wraps an XmlDocument that loads its file on construction and answers XPath queries against it;
 * the stored file name is not used by the queries.
 */
using System.Xml;

namespace K3ServiceUpdater
{
    public class XmlFiles : XmlDocument
    {
        string _xmlFileName;
        public string XmlFileName
        {
            get { return _xmlFileName; }
            set { _xmlFileName = value; }
        }
        public XmlFiles(string xmlFile)
        {
            XmlFileName = xmlFile;
            Load(xmlFile);
        }

        public XmlNode FindNode(string xPath)
        {
            return SelectSingleNode(xPath);
        }

        public string GetNodeValue(string xPath)
        {
            // Throws NullReferenceException when nothing matches, unlike FindNode, which returns
            // null.
            return SelectSingleNode(xPath).InnerText;
        }

        public XmlNodeList GetNodeList(string xPath)
        {
            return SelectSingleNode(xPath).ChildNodes;
        }
    }
}
