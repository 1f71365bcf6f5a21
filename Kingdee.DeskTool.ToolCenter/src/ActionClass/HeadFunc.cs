/*
 * Serves as the XML root element HeadFunc, which wraps a list of AppFuncs entries.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Kingdee.DeskTool.ToolCenter.ActionClass
{
    [Serializable]
    [XmlInclude(typeof(HeadFunc))]
    [XmlRoot(ElementName = "HeadFunc")]
    [XmlInclude(typeof(List<HeadFunc>))]
    public class HeadFunc
    {
        /// <summary>
        /// XmlElement on a list writes each item as a repeated AppFuncs element directly under the
        /// root, with no wrapping list element.
        /// </summary>
        private List<AppFuncs> _appFuncs;
        /// <summary>
        /// 功能集合
        /// </summary>
        [XmlElement("AppFuncs")]
        public List<AppFuncs> AppFuncs
        {
            get
            {
                return _appFuncs;
            }
            set
            {
                _appFuncs = value;
            }
        }

        /// <summary>
        /// Starting with an empty list means a new HeadFunc, or XML with no AppFuncs elements,
        /// gives an empty collection rather than null.
        /// </summary>
        public HeadFunc()
        {
            AppFuncs=new List<AppFuncs>();
        }
    }
}
