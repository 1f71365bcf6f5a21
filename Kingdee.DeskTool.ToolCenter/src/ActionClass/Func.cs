/*
 * Holds one tool entry's settings as a plain data bag that XmlSerializer maps to and from XML. It
 * has no logic: every property just stores and returns its backing field, with no checks or
 * conversion. Name and Isuse are read from XML attributes, the other mapped values come from child
 * elements of the same name, and TopTitle is kept only in memory.
 */
using System;
using System.Xml.Serialization;

namespace Kingdee.DeskTool.ToolCenter.ActionClass
{
    [Serializable]
    public class Func
    {
        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _title;
        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("Title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Price and Updatetime are kept as unparsed text, so any number or date format in the XML
        /// passes through unchanged and the caller must parse it.
        /// </summary>
        private string _price;
        /// <summary>
        /// 价格
        /// </summary>
        [XmlElement("Price")]
        public string Price
        {
            get { return _price; }
            set { _price = value; }
        }
        private string _updatetime;
        /// <summary>
        /// 更新时间
        /// </summary>
        [XmlElement("Updatetime")]
        public string Updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        private string _descript;
        /// <summary>
        /// 描述
        /// </summary>
        [XmlElement("Descript")]
        public string Descript
        {
            get { return _descript; }
            set { _descript = value; }
        }
        /// <summary>
        /// The value stays a raw string; nothing here rejects text other than Y or N, so callers
        /// compare it themselves.
        /// </summary>
        private string _isuse;
        /// <summary>
        /// 是否使用Y使用，N停用
        /// </summary>
        [XmlAttribute("Isuse")]
        public string Isuse
        {
            get { return _isuse; }
            set { _isuse = value; }
        }
        private string _url;
        [XmlElement("Url")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// FrmHeight and FrmWidth are ints, so a missing element leaves them at 0, while
        /// non-numeric text in the element makes deserialization throw.
        /// </summary>
        private int _frmHeight;
        [XmlElement("FrmHeight")]
        public int FrmHeight
        {
            get { return _frmHeight; }
            set { _frmHeight = value; }
        }

        private int _frmWidth;
        [XmlElement("FrmWidth")]
        public int FrmWidth
        {
            get { return _frmWidth; }
            set { _frmWidth = value; }
        }

        private string _itemtype;
        [XmlElement("Itemtype")]
        public string Itemtype
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }

        private string backgroundImageName;
        /// <summary>
        /// 背景图片名称
        /// </summary>
        [XmlElement("BackgroundImageName")]
        public string BackgroundImageName
        {
            get
            {
                return backgroundImageName;
            }
            set
            {
                backgroundImageName = value;
            }
        }
        private string _normalImage;
        [XmlElement("NormalImage")]
        public string NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; }
        }

        private string _moveImage;
        [XmlElement("MoveImage")]
        public string MoveImage
        {
            get { return _moveImage; }
            set { _moveImage = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this out of the XML both ways, so after deserialization it stays null
        /// until code sets it.
        /// </summary>
        private string _topTitle;
        [XmlIgnore]
        public string TopTitle
        {
            get { return _topTitle; }
            set { _topTitle = value; }
        }
    }
}
