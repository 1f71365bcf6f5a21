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
        /// <summary>
        /// Loads at construction, so a missing or malformed file throws here and no instance is
        /// created.
        /// </summary>
        public XmlFiles(string xmlFile)
        {
            XmlFileName = xmlFile;
            Load(xmlFile);
        }

        public XmlNode FindNode(string xPath)
        {
            XmlNode _findNode = SelectSingleNode(xPath);
            return _findNode;

        }

        /// <summary>
        /// Throws NullReferenceException when nothing matches; use FindNode to test for null first.
        /// </summary>
        public string GetNodeValue(string xPath)
        {
            XmlNode _findNode = SelectSingleNode(xPath);
            return _findNode.InnerText;
        }

        public XmlNodeList GetNodeList(string xPath)
        {
            XmlNodeList _findNode = SelectSingleNode(xPath).ChildNodes;
            return _findNode;
        }
    }
}
