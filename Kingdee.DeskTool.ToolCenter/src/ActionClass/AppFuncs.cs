/*
 * Maps an XML element to a titled group: the title attribute fills Title and each child Func
 * element becomes one entry in Funcs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Kingdee.DeskTool.ToolCenter.ActionClass
{
    [Serializable]
    public class AppFuncs
    {
        private string _title;
        [XmlAttribute("title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private List<Func> _funcs;
        [XmlElement("Func")]
        public List<Func> Funcs
        {
            get { return _funcs; }
            set { _funcs = value; }
        }

        public AppFuncs()
        {
            // Every new instance starts with an empty list, so entries can be added without a null
            // check.
            this._funcs = new List<Func>();
        }
    }
}
