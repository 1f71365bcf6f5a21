/*
 * Builds a tool launcher from AllFunction.xml in the application directory. Each function group
 * becomes a header panel plus a flow panel of UCToolItem tiles, one tile per enabled entry. A tile
 * click is routed by its item type: WEB entries start KdSerDeskTop.WebApp.exe on a thread-pool
 * thread with the entry's title, size and URL as arguments. EXE entries are started from an
 * install path read from the registry, except K3Detector.exe, which replaces every tile with a
 * UCDetector. refreshControls and K3Detector both clear all child controls and share
 * refreshVersion, so whichever runs last owns the content and an interrupted rebuild abandons its
 * work.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Kingdee.DeskTool.Detector.Common;
using Kingdee.DeskTool.ToolCenter.ActionClass;
using System.IO;
using Kingdee.DeskTool.Controls;

using Microsoft.Win32;

namespace Kingdee.DeskTool.ToolCenter
{
    public class UCAppCenter : UserControl
    {
        /// <summary>
        /// Parameterless callback signature; refreshControls has this shape.
        /// </summary>
        public delegate void RefreshHandler();

        /// <summary>
        /// Counts the rebuilds and detector views, so a rebuild sees when another one has
        /// replaced its controls.
        /// </summary>
        private int refreshVersion;

        public UCAppCenter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tiles are first built when the control raises Load, not in the constructor.
        /// </summary>
        private void UCAppCenter_Load(object sender, EventArgs e)
        {

            refreshControls();
            
        }

        public void refreshControls()
        {
            // The incremented value is this rebuild's ticket; any later rebuild or detector view
            // increments refreshVersion again and makes the check inside the tile loop fail.
            int version = ++refreshVersion;
            // Disposing a child also removes it from Controls, so index 0 always holds the next
            // remaining child and the loop ends when none are left; disposed tiles also dispose
            // their images.
            while (this.Controls.Count > 0)
            {
                this.Controls[0].Dispose();
            }
            Label label_Center = new Label();
            label_Center.AutoSize = true;
            label_Center.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            label_Center.Text = "【管理中心】";
            label_Center.Click += new System.EventHandler(this.label_Center_Click);
            label_Center.Location = new System.Drawing.Point(710, 9);
            label_Center.Cursor = System.Windows.Forms.Cursors.Hand;
            label_Center.Visible = false;
            this.Controls.Add(label_Center);
            // The catalogue is read from AllFunction.xml next to the executable; if Deserialize
            // yields null, only the hidden label is left in the control.
            SerializerHelper ser = new SerializerHelper(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AllFunction.xml"));
            object o = ser.Deserialize(new HeadFunc());

            if (o != null)
            {
                HeadFunc headFunc = o as HeadFunc;
                FlowLayoutPanel flp = null;
                foreach (AppFuncs appfunc in headFunc.AppFuncs)
                {
                    // One flow panel per group; its tiles wrap into rows.
                    flp = new FlowLayoutPanel();
                    flp.Dock = System.Windows.Forms.DockStyle.Top;
                    flp.Controls.Clear();
                    flp.Padding = new System.Windows.Forms.Padding(30, 3, 3, 3);
                    int i = 0;
                    foreach (Func fc in appfunc.Funcs)
                    {
                        // Only entries whose Isuse text is exactly the lowercase string "true"
                        // become tiles; "True" or "1" are skipped and not counted in i.
                        if (fc.Isuse.Equals("true"))
                        {
                            i++;
                            UCToolItem item = new UCToolItem();
                            item.ItemName = fc.Title;
                            item.FrmWidth = fc.FrmWidth;
                            item.FrmHeight = fc.FrmHeight;
                            item.Href = fc.Url;
                            item.Itemtype = fc.Itemtype;
                            item.Cursor = System.Windows.Forms.Cursors.Hand;
                            item.TipText = fc.Title;

                            // The tile sizes itself to the normal image and disposes both images
                            // when it is disposed.
                            item.ReadItemImage(ResourcesManager.ToolCenterLoadImage(fc.NormalImage), ResourcesManager.ToolCenterLoadImage(fc.MoveImage));

                            item.onLeftClick += new UCToolItem.LeftClickHandler(Item_LeftClick);
                            flp.Controls.Add(item);
                        }
                        // Pending messages run between items. A click handled here can show the
                        // detector or rebuild this control again; this rebuild then stops.
                        Application.DoEvents();
                        if (version != refreshVersion)
                        {
                            // The partial panel was never added to Controls, so it is disposed
                            // here together with the tiles it already holds.
                            flp.Dispose();
                            return;
                        }
                    }
                    flp.WrapContents = true;
                    // Height reserves 95 pixels per row of up to eight tiles plus one: 3 tiles
                    // give 95, 8 give 190, 17 give 285, and 0 still give 95.
                    flp.Height = (i/8+1)*95;
                    this.Controls.Add(flp);


                    // The group header is added right after its panel; with both docked Top, the
                    // order of these Adds decides how headers and panels stack.
                    Panel panel_ItemName = new Panel();
                    panel_ItemName.Dock = System.Windows.Forms.DockStyle.Top;
                    panel_ItemName.Height = 30;
                    panel_ItemName.Paint+=new PaintEventHandler(panel_Paint);
                    Label label_ItemName = new Label();
                    label_ItemName.Font = new Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    label_ItemName.Text = appfunc.Title.Trim();
                    label_ItemName.Location = new System.Drawing.Point(14, 9);
                    panel_ItemName.Controls.Add(label_ItemName);
                    this.Controls.Add(panel_ItemName);



                }


            }
        }
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a dashed ButtonFace border with widths 0, 0, 0, 1 through
            // BorderDrawing.setBorder each time a group header paints.
            BorderDrawing.setBorder(e, (Panel)sender,
            System.Drawing.SystemColors.ButtonFace, ButtonBorderStyle.Dashed,
            0, 0, 0, 1);
        }

        #region 事件处理
        private void Item_LeftClick(object sender, LeftClickEventArgs arg)
        {
            // Type strings are compared exactly; a type other than WEB or EXE makes the click do
            // nothing.
            if (arg.Itemtype == "WEB")
            {
                // Each value is wrapped in double quotes with two spaces between, giving four
                // arguments: title, width, height, URL; e.g. title Help at 800 by 600 gives "Help"
                // "800"  "600" followed by the quoted URL.
                string param = "\"" + arg.ItemName + "\"  \"" + arg.FrmWidth + "\"  \"" + arg.FrmHeight + "\"  \"" + arg.Href + "\"";
                // Starting the helper on a thread-pool thread keeps the UI thread free while the
                // process launches.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RunApp), param);
            }
            else if (arg.Itemtype == "EXE")
            {
                ExecuteK3Tool(arg.Href);
            }

        }

        private void RunApp(object obj)
        {
            string param = obj.ToString();
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KdSerDeskTop.WebApp.exe");
            // If the helper executable is missing, the click does nothing and shows no message.
            if (System.IO.File.Exists(path))
            {
                ProcessStartInfo proInfo = new ProcessStartInfo(path, param);
                // The using block only releases the Process object; the started program keeps
                // running.
                using (Process.Start(proInfo))
                {
                }
            }
        }

        private void label_Center_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes; refreshControls is handed to it as a
            // callback.
            frmToolCenter center = new frmToolCenter(refreshControls);
            center.ShowDialog();
        }
        #endregion

        #region K3工具从注册表获取安装路径

        private string GetK3InstallPath()
        {
            // Reads the Path value under the product key and three of its subkeys, all from
            // HKEY_LOCAL_MACHINE.
            object path1 = RegistryHelper.GetLocalRegistryValue(Registry.LocalMachine,
                "SOFTWARE\\KINGDEE\\KDPRODUCT",
                "Path");
            object path2 = RegistryHelper.GetLocalRegistryValue(Registry.LocalMachine,
                "SOFTWARE\\KINGDEE\\KDPRODUCT\\KEE",
                "Path");

            object path3 = RegistryHelper.GetLocalRegistryValue(Registry.LocalMachine,
                "SOFTWARE\\KINGDEE\\KDPRODUCT\\KSE",
                "Path");

            object path4 = RegistryHelper.GetLocalRegistryValue(Registry.LocalMachine,
                "SOFTWARE\\KINGDEE\\KDPRODUCT\\KUE",
                "Path");

            // The keys are tried in this order and the first value that is not blank after
            // trimming wins; an empty string means none was found.
            if (path1.ToString().Trim().Length > 0)
            {
                return path1.ToString();
            }
            if (path2.ToString().Trim().Length > 0)
            {
                return path2.ToString();
            }
            if (path3.ToString().Trim().Length > 0)
            {
                return path3.ToString();
            }
            if (path4.ToString().Trim().Length > 0)
            {
                return path4.ToString();
            }
            return "";

        }
        #endregion

        #region 执行K3工具
        public void ExecuteK3Tool(string exefile)
        {
            // This name is handled inside the control by showing the detector instead of starting
            // a process.
            if (exefile == "K3Detector.exe")
            {
                K3Detector();
                return;
            }
            string installPath = GetK3InstallPath();

            // A blank install path gets the install alert; a path without the requested file gets
            // the unsupported-version alert.
            if (installPath.Trim().Length > 0)
            {
                string path = System.IO.Path.Combine(installPath, exefile);
                if (File.Exists(path))
                {
                    using (Process.Start(path))
                    {
                    }
                }
                else
                {
                    Kingdee.K3.KDMessage.Alert("温馨提醒：当前K/3系统版本不支持此功能！");
                }
            }
            else
            {
                Kingdee.K3.KDMessage.Alert("温馨提醒：此功能必须安装K/3客户端才能使用！");
            }

        }
        //k3环境检测
        private void K3Detector()
        {
            UCDetector detector = new UCDetector();//环境检测控件
            // Bumping refreshVersion makes any rebuild paused in Application.DoEvents stop when it
            // resumes, so it cannot add its panels over the detector.
            refreshVersion++;
            while (this.Controls.Count > 0)
            {
                this.Controls[0].Dispose();
            }
            // The detector fills the control and stays until refreshControls runs again and
            // disposes it.
            detector.Dock = DockStyle.Fill;
            this.Controls.Add(detector);
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// components holds toolTip1; child controls, including tiles and the detector, are
        /// disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the Load handler that triggers the first refreshControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip1.ForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // UCAppCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "UCAppCenter";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.Size = new System.Drawing.Size(790, 425);
            this.Load += new System.EventHandler(this.UCAppCenter_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
