/*
 * Shows a borderless window that lists functions read from AllFunction.xml in the program folder,
 * grouped under their titles. The constructor builds the designer layout first and then hooks the
 * header drag and the close icon, because both controls must already exist. On load, the form is
 * styled, the XML is deserialized, and one item control is added per function, each sharing the
 * same XmlFiles reader and the refresh handler given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Kingdee.DeskTool.Controls;
using Kingdee.DeskTool.Detector.Common;
using Kingdee.DeskTool.ToolCenter.ActionClass;
using K3ServiceUpdater;

namespace Kingdee.DeskTool.ToolCenter
{
    /// <summary>
    /// 应用中心窗口
    /// </summary>
    public class frmToolCenter : FormBaseEx
    {

        /// <summary>
        /// Designer
        /// </summary>
        private IContainer components;

        private Panel pan_Top;

        private Panel pan_FunctionList;

        private Label label1;
        private IconEx exClose;

        private UCAppCenter.RefreshHandler refreshHandler;

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose (disposing true), not
            // from a finalizer; the base class then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill panel is added to the form before the top panel, so the header is docked first
        /// and the list takes the space left below it; the 1-pixel padding leaves a frame in the
        /// form's back colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.pan_Top = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pan_FunctionList = new System.Windows.Forms.Panel();
            this.exClose = new Kingdee.DeskTool.Controls.IconEx();
            this.pan_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_Top
            // 
            this.pan_Top.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.pan_Top.Controls.Add(this.exClose);
            this.pan_Top.Controls.Add(this.label1);
            this.pan_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_Top.Location = new System.Drawing.Point(1, 1);
            this.pan_Top.Name = "pan_Top";
            this.pan_Top.Size = new System.Drawing.Size(798, 22);
            this.pan_Top.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(28, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 85;
            this.label1.Text = "应用中心";
            // 
            // pan_FunctionList
            // 
            this.pan_FunctionList.AutoScroll = true;
            this.pan_FunctionList.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pan_FunctionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_FunctionList.Location = new System.Drawing.Point(1, 23);
            this.pan_FunctionList.Name = "pan_FunctionList";
            this.pan_FunctionList.Size = new System.Drawing.Size(798, 537);
            this.pan_FunctionList.TabIndex = 55;
            // 
            // exClose
            // 
            this.exClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exClose.BackColor = System.Drawing.Color.Transparent;
            this.exClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exClose.BusinessObject = null;
            this.exClose.DownImage = null;
            this.exClose.Flags = 0;
            this.exClose.IconCursors = System.Windows.Forms.Cursors.Hand;
            this.exClose.IconID = 0;
            this.exClose.Location = new System.Drawing.Point(763, 1);
            this.exClose.MoveImage = null;
            this.exClose.Name = "exClose";
            this.exClose.NormalImage = null;
            this.exClose.Size = new System.Drawing.Size(32, 20);
            this.exClose.TabIndex = 86;
            this.exClose.TipText = "关闭";
            this.exClose.XOffset = 0;
            this.exClose.YOffset = 0;
            // 
            // frmToolCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(800, 561);
            this.Controls.Add(this.pan_FunctionList);
            this.Controls.Add(this.pan_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmToolCenter";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "应用中心";
            this.Load += new System.EventHandler(this.frmToolCenter_Load);
            this.pan_Top.ResumeLayout(false);
            this.pan_Top.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造
        /// </summary>
        public frmToolCenter( UCAppCenter.RefreshHandler _refreshHandler)
        {
            this.InitializeComponent();
            // Kept so every item built at load time can receive it.
            this.refreshHandler = _refreshHandler;
            this.pan_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pan_Top_MouseDown);
            exClose.OnLeftClick += new IconEx.IconLeftClickEventHandler(this.exClose_leftClick);
        }

        /// <summary>
        /// 鼠标按下，窗体移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pan_Top_MouseDown(object sender, MouseEventArgs e)
        {
            // Hands the form itself to the base class's OnMouseDown overload, not the mouse event
            // arguments.
            base.OnMouseDown(this);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panClose_Click(object sender,EventArgs e)
        {
            // Throws if raised with plain EventArgs; only left clicks close.
            MouseEventArgs te = (MouseEventArgs)e;
            if (te.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }
        
        #region 关闭
        /// <summary>
        /// X关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArg"></param>
        private void exClose_leftClick(object sender, IconEventArg eventArg)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmToolCenter_Load(object sender, EventArgs e)
        {
            // Resolved from the program folder rather than the working directory, so the file is
            // found however the tool is launched.
            string xmlFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AllFunction.xml");
            //设置主窗体样式
            this.BackColor = ColorTranslator.FromHtml(DeskTopContext.KdSerDeskTopInfor.CurrentFrameColor);
            // The form's back colour set just above shows only through the 1-pixel padding, so it
            // acts as the window frame.
            pan_Top.BackgroundImage = ResourcesManager.LoadImage("top.png");
            // The same image serves for hover and pressed states.
            exClose.ReadIconImage(ResourcesManager.LoadImage("close_1.png"), ResourcesManager.LoadImage("close_2.png"),ResourcesManager.LoadImage("close_2.png"), ButtonType.Image);
            //读XML
            XmlFiles xmlFiles = new XmlFiles(xmlFilePath);
            // Both helpers point at the same file; xmlFiles is passed on to every item, while the
            // serializer is used only once here.
            SerializerHelper serializerHelper = new SerializerHelper(xmlFilePath);
            //实例化 帮助显示的实体
            object obj = serializerHelper.Deserialize(new HeadFunc());
            // If deserialization yields null, the list panel simply stays empty and no error is
            // shown.
            if (obj != null)
            {
                HeadFunc headFunc = obj as HeadFunc;
                foreach (AppFuncs appFuncs in headFunc.AppFuncs)
                {
                    //循环每一个title
                    foreach (Func func in appFuncs.Funcs)
                    {
                        // Set before the item is built so the item receives its group title.
                        func.TopTitle = appFuncs.Title;
                        UCAppCenterItem item = new UCAppCenterItem(xmlFiles, func, this.refreshHandler);
                        // Because of top docking, the items within a group appear in reverse order
                        // of the file.
                        item.Dock = DockStyle.Top;
                        pan_FunctionList.Controls.Add(item);
                        // Lets the window repaint and handle input between items instead of
                        // staying blank until every group is built.
                        Application.DoEvents();
                    }
                    //AppFuncs分割
                    Panel pan = new Panel();
                    // Docked controls stack in reverse order of adding, so this header, added
                    // after its group's items, shows above them, and later groups show above
                    // earlier ones.
                    pan.Dock = DockStyle.Top;
                    // Fixed height of 33 with the label placed at (12, 9) leaves room for the bold
                    // 10-point title.
                    pan.Height = 33;
                    Label lb = new Label();
                    lb.Text = "【" + appFuncs.Title + "】";
                    lb.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    lb.Location = new Point(12, 9);
                    pan.Controls.Add(lb);
                    this.pan_FunctionList.Controls.Add(pan);
                }
            }
        }
    }
}
