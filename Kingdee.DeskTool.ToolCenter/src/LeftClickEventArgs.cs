/*
 * Carries the details of a left-click event: the item's name, Itemtype and Href, plus FrmWidth and
 * FrmHeight, all as plain settable properties.
 */
using System;

namespace Kingdee.DeskTool.ToolCenter
{
    public class LeftClickEventArgs : EventArgs
    {
        private string _itemName;

        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        /// <summary>
        /// FrmWidth and FrmHeight have no range check, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        private int _frmWidth;

        public int FrmWidth
        {
            get { return _frmWidth; }
            set { _frmWidth = value; }
        }

        private int _frmHeight;

        public int FrmHeight
        {
            get { return _frmHeight; }
            set { _frmHeight = value; }
        }

        private string _href;

        public string Href
        {
            get { return _href; }
            set { _href = value; }
        }

        private string _itemtype;

        public string Itemtype
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }
    }
}
