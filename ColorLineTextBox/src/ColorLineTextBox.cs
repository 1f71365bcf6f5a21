using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ColorLineTextBox
{
    /// <summary>
    /// Draws a one-pixel border in LineColor over the standard border, repainting it after the base
    /// class handles each window message.
    /// </summary>
    public class ColorLineTextBox : System.Windows.Forms.TextBox
    {
        #region 变量定义
        /// <summary>
        /// 定义文本框的边框颜色
        /// </summary>
        private Color _linecolor = Color.FromArgb(0xB1, 0xB5, 0xBA);
        /// <summary>
        /// 定义一个容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 重绘线条的Windows消息代码
        /// WM_Paint消息代码在winUser.h中查得
        /// </summary>
        private const int WM_PAINT = 0xF;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造方法
        /// </summary>
        public ColorLineTextBox()
        {
            InitializeComponent();
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// The description limits the effect to a FixedSingle BorderStyle.
        /// </summary>
        [Category("外观"),
        Description("设置边框颜色,只在控件的BorderStyle为FixedSingle时有效"),
        DefaultValue(typeof(Color), "177, 181, 186")]
        public Color LineColor
        {
            set
            {
                // The setter does not repaint, so a new colour appears only when the next window
                // message triggers DrawLine.
                _linecolor = value;
            }
            get
            {
                return _linecolor;
            }
        }
        #endregion

        #region 方法重载
        /// <summary>
        /// 方法重载
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            //调用父类WndProc消息处理事件
            base.WndProc(ref m);

            //方法重画线条
            DrawLine();
        }
        #endregion

        #region  方法
        /// <summary>
        /// 此方法用于重画线条
        /// </summary>
        private void DrawLine()
        {
            //创建Graphics对象
            using (Graphics g = this.CreateGraphics())
            //创建画笔对象
            using (Pen pen = new Pen(_linecolor))
            {
                // DrawRectangle covers Width+1 by Height+1 pixels, so subtracting one keeps the
                // line on the outermost pixels; a 100x20 box gives 0,0,99,19.
                Rectangle border = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                g.DrawRectangle(pen, border);
            }
        }
        #endregion

        #region 资源释放
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not when disposing is
            // false.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Runs in both cases so the base TextBox always releases its own resources.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

}
