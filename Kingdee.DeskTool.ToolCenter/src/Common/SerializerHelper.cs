using System;
using System.IO;
using System.Xml.Serialization;

namespace Kingdee.DeskTool.Detector.Common
{
    /// <summary>
    /// Reads an XML file into an object with XmlSerializer.
    /// </summary>
    public class SerializerHelper
    {
        private string _path;

        public SerializerHelper(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Reads the file into an object of obj's type. Returns null when the file is missing or
        /// can't be read as that type.
        /// </summary>
        public object Deserialize(object obj)
        {
            try
            {
                using (FileStream stream = new FileStream(_path, FileMode.Open, FileAccess.Read))
                {
                    return new XmlSerializer(obj.GetType()).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
