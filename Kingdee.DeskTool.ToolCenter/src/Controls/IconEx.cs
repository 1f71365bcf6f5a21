/*
 * A picture button that swaps its BackgroundImage as the mouse enters, presses, releases and
 * leaves it, using the three images kept in fields. It raises OnLeftClick only for a left-button
 * click. TipText feeds a ToolTip that the control owns and disposes along with itself.
 * BusinessObject, Flags, IconID and the two offsets are only stored here for callers. ButtonType
 * and IconEventArg carry nothing beyond their type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Kingdee.DeskTool.Controls
{
    public enum ButtonType
    {
        Image
    }

    public class IconEventArg : EventArgs
    {
    }

    /// <summary>
    /// An icon button: it shows NormalImage, MoveImage while the mouse is over it and DownImage
    /// while it is pressed, and raises OnLeftClick on a left click.
    /// </summary>
    public class IconEx : Control
    {
        public delegate void IconLeftClickEventHandler(object sender, IconEventArg eventArg);

        public event IconLeftClickEventHandler OnLeftClick;

        private Image _normalImage = null;
        private Image _moveImage = null;
        private Image _downImage = null;
        private string _tipText = null;
        private ToolTip toolTip1 = new ToolTip();

        public IconEx()
        {
            // The designer gives the icon a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("Kingdee.DeskTool.Controls")]
        [Description("初始化时图片")]
        public Image NormalImage
        {
            get { return _normalImage; }
            // Setting NormalImage also shows it at once, so the icon appears before any mouse
            // event; MoveImage and DownImage take effect only on the next mouse event.
            set { _normalImage = value; BackgroundImage = value; }
        }

        [Category("Kingdee.DeskTool.Controls")]
        [Description("鼠标滑过时图片")]
        public Image MoveImage
        {
            get { return _moveImage; }
            set { _moveImage = value; }
        }

        [Category("Kingdee.DeskTool.Controls")]
        [Description("鼠标按下时图片")]
        public Image DownImage
        {
            get { return _downImage; }
            set { _downImage = value; }
        }

        [Category("Kingdee.DeskTool.Controls")]
        [Description("鼠标类型")]
        public Cursor IconCursors
        {
            // IconCursors is just the control's own Cursor, exposed under this designer category.
            get { return Cursor; }
            set { Cursor = value; }
        }

        [Category("Kingdee.DeskTool.Controls")]
        [Description("提示内容")]
        public string TipText
        {
            get { return _tipText; }
            // SetToolTip registers the text with toolTip1 for this control; a null or empty value
            // leaves no tip shown.
            set { _tipText = value; toolTip1.SetToolTip(this, value); }
        }

        private object _businessObject;
        public object BusinessObject
        {
            get { return _businessObject; }
            set { _businessObject = value; }
        }

        private int _flags;
        public int Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        private int _iconID;
        public int IconID
        {
            get { return _iconID; }
            set { _iconID = value; }
        }

        private int _xOffset;
        public int XOffset
        {
            get { return _xOffset; }
            set { _xOffset = value; }
        }

        private int _yOffset;
        public int YOffset
        {
            get { return _yOffset; }
            set { _yOffset = value; }
        }

        /// <summary>
        /// All three images are set through their properties, so NormalImage becomes the background
        /// immediately.
        /// </summary>
        public void ReadIconImage(Image normal, Image move, Image down, ButtonType buttonType)
        {
            NormalImage = normal;
            MoveImage = move;
            DownImage = down;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // toolTip1 was created by this control and belongs to no container, so it has to
                // be disposed here with the control.
                toolTip1.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            BackgroundImage = MoveImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            BackgroundImage = NormalImage;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BackgroundImage = DownImage;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // On release the pointer is still over the control, so the hover image returns rather
            // than NormalImage; OnMouseLeave restores NormalImage later.
            BackgroundImage = MoveImage;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The null check is needed because invoking an event that has no subscribers would
            // throw.
            if (e.Button == MouseButtons.Left && OnLeftClick != null)
            {
                OnLeftClick(this, new IconEventArg());
            }
        }
    }
}
