/*
 * A clickable image tile: a docked PictureBox shows a normal image, swaps to a hover image while
 * the mouse is over it, and shows a tooltip. It stores launch data (name, window size, target,
 * type) and, on click, copies them into a LeftClickEventArgs passed to the onLeftClick delegate.
 * ReadItemImage gives the tile its images and size; the tile then disposes those images with
 * itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Kingdee.DeskTool.ToolCenter
{
    /// <summary>
    /// 自定义按钮，实现按钮可自定义
    /// </summary>
    public class UCToolItem : UserControl
    {
        #region 属性
        /// <summary>
        /// Setting either image repaints the tile, but the PictureBox's shown image is only
        /// switched by ReadItemImage and the mouse handlers.
        /// </summary>
        [Category("Kingdee.DeskTool.ToolCenter")]
        [Description("初始化时图片")]
        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; Invalidate(); }
        }
        [Description("鼠标滑过时图片")]
        [Category("Kingdee.DeskTool.ToolCenter")]
        public Image MoveImage
        {
            get { return _moveImage; }
            set { _moveImage = value; Invalidate(); }
        }
        private Cursor _iconCursors = Cursors.Hand;
        [Category("Kingdee.DeskTool.ToolCenter")]
        [Description("鼠标类型")]
        public Cursor IconCursors
        {
            get
            {
                return _iconCursors;
            }
            set
            {
                _iconCursors = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Applied to the PictureBox tooltip on each mouse enter, so a change takes effect on the
        /// next hover.
        /// </summary>
        [Description("提示内容")]
        [Category("Kingdee.DeskTool.ToolCenter")]
        public string TipText
        {
            get { return _tipText; }
            set { _tipText = value; }
        }
        /// <summary>
        /// These launch values are only stored and copied into LeftClickEventArgs on click; the
        /// tile does not act on them itself.
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        public int FrmWidth
        {
            get { return _frmWidth; }
            set { _frmWidth = value; }
        }

        public int FrmHeight
        {
            get { return _frmHeight; }
            set { _frmHeight = value; }
        }

        public string Href
        {
            get { return _href; }
            set { _href = value; }
        }

        public string Itemtype
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }
        #endregion

        #region 变量
        private string _itemName = null;
        private int _frmWidth = 0;
        private int _frmHeight = 0;
        private string _tipText = null;
        private string _href = null;
        private string _itemtype = null;
        private Image _normalImage = null;
        private Image _moveImage = null;
        #endregion

        #region 委托
        /// <summary>
        /// A public delegate field, not an event: assigning with = replaces earlier handlers, and a
        /// null value makes clicks do nothing.
        /// </summary>
        public LeftClickHandler onLeftClick = null;
        #endregion

        #region 构造函数
        public UCToolItem()
        {
            InitializeComponent();

            // Hover handlers are wired here; Click is wired in InitializeComponent.
            pictureBox1.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
            pictureBox1.MouseEnter += new EventHandler(pictureBox1_MouseEnter);
        }

        #endregion

        # region 事件处理
        public delegate void LeftClickHandler(object sender, LeftClickEventArgs arg);

        #endregion

        #region 事件处理
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.pictureBox1, TipText);
            // A null MoveImage leaves the box without a background while the mouse is over it.
            pictureBox1.BackgroundImage = MoveImage;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.BackgroundImage = NormalImage;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(this.pictureBox1, TipText);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (onLeftClick != null)
            {
                // A fresh args object is filled from the fields at click time, so the handler sees
                // the current values.
                LeftClickEventArgs arg = new LeftClickEventArgs();
                arg.ItemName = _itemName;
                arg.FrmWidth = _frmWidth;
                arg.FrmHeight = _frmHeight;
                arg.Href = _href;
                arg.Itemtype = _itemtype;
                // The sender passed is the tile itself, not the PictureBox.
                onLeftClick(this, arg);
            }
        }
        #endregion

        #region 读取图片
        public void ReadItemImage(Image normal, Image move)
        {
            // A null normal image leaves the tile unchanged at its designer size of 80×80 and
            // ignores move.
            if (normal != null)
            {
                NormalImage = normal;
                MoveImage = move;

                pictureBox1.BackgroundImage = NormalImage;
                // The PictureBox is docked Fill, so it follows the tile's new size; e.g. a 64×64
                // image gives a 64×64 tile.
                this.Width = NormalImage.Width;
                this.Height = NormalImage.Height;
            }
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The images that ReadItemImage was given belong to this tile.
            if (disposing && _normalImage != null)
            {
                // Each Image instance must therefore belong to one tile only; one shared with
                // another tile would be disposed while that tile still draws it.
                _normalImage.Dispose();
            }
            if (disposing && _moveImage != null)
            {
                _moveImage.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: an 80×80 tile with the PictureBox filling it, a Hand cursor and a
        /// 5-pixel margin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // UCToolItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCToolItem";
            this.Size = new System.Drawing.Size(80, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
