/*
 * Shows one Func as a row with its icon, title, price, update time, description and an action
 * button, and lets the user switch that Func on or off. The constructor stores the XmlFiles
 * document, the Func and a refresh callback. Load fills the labels from the Func and wires the
 * icon and button clicks. A click on the button or its label runs PicActionClick, which finds the
 * matching element, flips Isuse in both the XML and the Func, saves the file, and then calls the
 * refresh callback. A click on the icon launches the tool through KdSerDeskTop.WebApp.exe on a
 * pool thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Kingdee.DeskTool.Detector.Common;
using System.Xml;
using System.IO;
using Kingdee.DeskTool.ToolCenter.ActionClass;
using K3ServiceUpdater;

namespace Kingdee.DeskTool.ToolCenter
{
    /// <summary>
    /// This is one row of the management list for a single Func. Its button switches the Func's
    /// Isuse flag on or off and writes the change back to AllFunction.xml.
    /// </summary>
    public class UCAppCenterItem : UserControl
    {
        /// <summary>
        /// UCAppCenter reads this same file when it rebuilds the tiles, so saved toggles show up
        /// there.
        /// </summary>
        private static readonly string AllFuncXmlFile = AppDomain.CurrentDomain.BaseDirectory + "\\AllFunction.xml";
        string name;
        string title;
        string price;
        string updatetime;
        string descript;
        string isuse;

        /// <summary>
        /// Toggles edit this in-memory document, which PicActionClick then writes to
        /// AllFuncXmlFile.
        /// </summary>
        XmlFiles AllFuncXmlFiles;
        /// <summary>
        /// PicActionClick updates this object's Isuse along with the XML, so the next click reads
        /// the new state and flips it back.
        /// </summary>
        Func func;
        UCAppCenter.RefreshHandler refreshHandler;
        /// <summary>
        /// The handler is called after every toggle so that the owner can rebuild its tile panel.
        /// </summary>
        public UCAppCenterItem(XmlFiles _allFuncXmlFiles, Func _func, UCAppCenter.RefreshHandler _refreshHandler)
        {
            // This must run first, because the controls wired below are created inside it.
            InitializeComponent();
            AllFuncXmlFiles = _allFuncXmlFiles;
            func = _func;
            refreshHandler = _refreshHandler;

            // Both MouseDown and MouseLeave set the same qyty_1.png background that Load sets.
            this.pan_action.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pan_action_MouseDown);
            this.pan_action.MouseLeave += new System.EventHandler(this.pan_action_MouseLeave);
            this.pic_itemImg.MouseEnter += new System.EventHandler(this.pic_itemImg_MouseEnter);
            // The label sits inside pan_action and receives its own clicks. It therefore needs the
            // same toggle action as the panel.
            this.lab_action.Click+=new EventHandler(lab_action_Click);
        }

        void lab_action_Click(object sender, EventArgs e)
        {
            PicActionClick(AllFuncXmlFiles, func);
            // The callback runs after PicActionClick has saved, so a rebuild that reads the file
            // sees the new Isuse.
            refreshHandler();
        }

        private void pic_itemImg_MouseEnter(object sender, EventArgs e)
        {
            // The tip text is read from func.Title on every mouse enter.
            toolTip1.SetToolTip(this.pic_itemImg, func.Title);
        }

        private void pan_action_MouseLeave(object sender, EventArgs e)
        {
            this.pan_action.BackgroundImage = ResourcesManager.ToolCenterLoadImage("qyty_1.png");
        }

        private void pan_action_MouseDown(object sender, MouseEventArgs e)
        {
            this.pan_action.BackgroundImage = ResourcesManager.ToolCenterLoadImage("qyty_1.png");
        }

        private void UCAppCenterItem_Load(object sender, EventArgs e)
        {
            // The frame colour is stored as an HTML colour string and is converted with
            // ColorTranslator.
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(DeskTopContext.KdSerDeskTopInfor.CurrentFrameColor);

            this.pic_itemImg.BackgroundImage = ResourcesManager.ToolCenterLoadImage(func.BackgroundImageName);

            // The icon and button clicks are wired here, when the control loads. The label click
            // is wired in the constructor.
            this.pic_itemImg.Click += new System.EventHandler(this.pic_itemImg_Click);
            this.lab_Title.Text = func.Title;
            this.lab_price.Text = func.Price;
            this.lab_updatetime.Text = func.Updatetime;
            this.lab_descript.Text = func.Descript;
            this.pan_action.BackgroundImage = ResourcesManager.ToolCenterLoadImage("qyty_1.png");
            // Only the exact string "true" counts as enabled. Any other value shows the enable
            // caption.
            if (func.Isuse == "true")
            {
                this.lab_action.Text = "停用";
            }
            else
            {
                this.lab_action.Text = "启用";
            }
            this.pan_action.Click += new System.EventHandler(this.pan_action_Click);

        }

        /// <summary>
        /// This launch does not check Isuse, so the icon opens the tool even when it is switched
        /// off.
        /// </summary>
        private void pic_itemImg_Click(object sender, EventArgs e)
        {
            // The arguments are four double-quoted values separated by two spaces. For example,
            // Demo, 800, 600 and u give "Demo"  "800"  "600"  "u". A value that contains a double
            // quote would shift the argument split.
            string param = "\"" + func.Title + "\"  \"" + func.FrmWidth + "\"  \"" + func.FrmHeight + "\"  \"" + func.Url + "\"";
            // The launch runs on a pool thread, so the file check and process start do not block
            // the UI thread.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RunApp), param);
        }

        /// <summary>
        /// If the helper executable is missing, nothing happens and no message is shown.
        /// </summary>
        private void RunApp(object obj)
        {
            // obj is the quoted argument string built in pic_itemImg_Click.
            string param = obj.ToString();
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KdSerDeskTop.WebApp.exe");
            if (System.IO.File.Exists(path))
            {
                ProcessStartInfo proInfo = new ProcessStartInfo(path, param);
                // Disposing the Process object releases only its handle; the started program keeps
                // running.
                using (Process.Start(proInfo))
                {
                }
            }
        }

        /// <summary>
        /// This does the same as lab_action_Click, so the panel and its label both toggle the tool.
        /// </summary>
        private void pan_action_Click(object sender, EventArgs e)
        {
            PicActionClick(AllFuncXmlFiles, func);
            refreshHandler();
        }

        /// <summary>
        /// 点击按钮，修改xml文件
        /// </summary>
        private void PicActionClick(XmlFiles AllFuncXmlFiles, Func func)
        {
            // Each child of the HeadFunc node is cast to XmlElement, so a non-element child such
            // as an XML comment makes the cast throw.
            XmlNodeList headNodeList = AllFuncXmlFiles.SelectSingleNode("HeadFunc").ChildNodes;

            foreach (XmlNode headNode in headNodeList)
            {
                XmlElement headElement = (XmlElement)headNode;
                // The category is matched by an exact, case-sensitive comparison of its title
                // attribute with func.TopTitle. A missing attribute reads as an empty string.
                if (headElement.GetAttribute("title") == func.TopTitle)
                {
                    XmlNodeList funcNodeList = headElement.ChildNodes;
                    foreach (XmlNode funcNode in funcNodeList)
                    {
                        XmlElement funcElement = (XmlElement)funcNode;
                        // The Func element is matched by its Name attribute. If two elements in
                        // the category share a Name, only the first is changed.
                        if (funcElement.GetAttribute("Name") == func.Name)
                        {
                            // Only "false" turns a tool on. Any other value, including "true",
                            // turns it off.
                            if (func.Isuse.Equals("false"))
                            {
                                funcElement.SetAttribute("Isuse", "true");
                                func.Isuse = "true";
                                this.lab_action.Text = "停用";
                                // This break leaves only the inner loop. The outer break below
                                // then ends the category search.
                                break;
                            }
                            else
                            {
                                funcElement.SetAttribute("Isuse", "false");
                                func.Isuse = "false";
                                this.lab_action.Text = "启用";
                                break;
                            }

                        }
                    }
                    // The search stops after the first matching category even when no Func in it
                    // matched.
                    break;
                }
            }
            // The file is saved on every click, including when no element was changed.
            AllFuncXmlFiles.Save(AllFuncXmlFile);
        }

        /// <summary>
        /// Hovering over the row paints it light grey (241, 241, 241). MouseLeave restores the
        /// designer colour.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel1.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_action;
        private System.Windows.Forms.Label lab_descript;
        private System.Windows.Forms.Label lab_updatetime;
        private System.Windows.Forms.Label lab_price;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.PictureBox pic_itemImg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pan_action;
        private System.Windows.Forms.Label lab_action;

        /// <summary>
        /// The components container holds toolTip1. The base call disposes the child controls.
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
        /// The label texts set here are replaced from the Func in UCAppCenterItem_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAppCenterItem));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pic_action = new System.Windows.Forms.PictureBox();
            this.lab_descript = new System.Windows.Forms.Label();
            this.lab_updatetime = new System.Windows.Forms.Label();
            this.lab_price = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_Title = new System.Windows.Forms.Label();
            this.pic_itemImg = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pan_action = new System.Windows.Forms.Panel();
            this.lab_action = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_itemImg)).BeginInit();
            this.pan_action.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Controls.Add(this.pan_action);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pic_action);
            this.panel1.Controls.Add(this.lab_descript);
            this.panel1.Controls.Add(this.lab_updatetime);
            this.panel1.Controls.Add(this.lab_price);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lab_Title);
            this.panel1.Controls.Add(this.pic_itemImg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 64);
            this.panel1.TabIndex = 9;
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(73, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "描述：";
            // 
            // pic_action
            // 
            this.pic_action.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_action.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_action.BackgroundImage")));
            this.pic_action.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_action.Location = new System.Drawing.Point(512, 20);
            this.pic_action.Name = "pic_action";
            this.pic_action.Size = new System.Drawing.Size(72, 20);
            this.pic_action.TabIndex = 15;
            this.pic_action.TabStop = false;
            // 
            // lab_descript
            // 
            this.lab_descript.AutoSize = true;
            this.lab_descript.Location = new System.Drawing.Point(120, 46);
            this.lab_descript.Name = "lab_descript";
            this.lab_descript.Size = new System.Drawing.Size(161, 12);
            this.lab_descript.TabIndex = 14;
            this.lab_descript.Text = "易赛手机充值，方便、快捷。";
            // 
            // lab_updatetime
            // 
            this.lab_updatetime.AutoSize = true;
            this.lab_updatetime.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lab_updatetime.Location = new System.Drawing.Point(287, 27);
            this.lab_updatetime.Name = "lab_updatetime";
            this.lab_updatetime.Size = new System.Drawing.Size(65, 12);
            this.lab_updatetime.TabIndex = 13;
            this.lab_updatetime.Text = "2011-11-01";
            // 
            // lab_price
            // 
            this.lab_price.AutoSize = true;
            this.lab_price.ForeColor = System.Drawing.Color.Green;
            this.lab_price.Location = new System.Drawing.Point(120, 28);
            this.lab_price.Name = "lab_price";
            this.lab_price.Size = new System.Drawing.Size(29, 12);
            this.lab_price.TabIndex = 12;
            this.lab_price.Text = "免费";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label3.Location = new System.Drawing.Point(216, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "更新日期：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Location = new System.Drawing.Point(73, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "价格：";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Title.Location = new System.Drawing.Point(73, 7);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(57, 12);
            this.lab_Title.TabIndex = 9;
            this.lab_Title.Text = "手机充值";
            // 
            // pic_itemImg
            // 
            this.pic_itemImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_itemImg.Location = new System.Drawing.Point(15, 10);
            this.pic_itemImg.Name = "pic_itemImg";
            this.pic_itemImg.Size = new System.Drawing.Size(48, 48);
            this.pic_itemImg.TabIndex = 8;
            this.pic_itemImg.TabStop = false;
            // 
            // pan_action
            // 
            this.pan_action.Controls.Add(this.lab_action);
            this.pan_action.Location = new System.Drawing.Point(429, 20);
            this.pan_action.Name = "pan_action";
            this.pan_action.Size = new System.Drawing.Size(60, 24);
            this.pan_action.TabIndex = 17;
            // 
            // lab_action
            // 
            this.lab_action.AutoSize = true;
            this.lab_action.BackColor = System.Drawing.Color.Transparent;
            this.lab_action.Location = new System.Drawing.Point(16, 7);
            this.lab_action.Name = "lab_action";
            this.lab_action.Size = new System.Drawing.Size(29, 12);
            this.lab_action.TabIndex = 0;
            this.lab_action.Text = "开始";
            // 
            // UCAppCenterItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.panel1);
            this.Name = "UCAppCenterItem";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Size = new System.Drawing.Size(604, 65);
            this.Load += new System.EventHandler(this.UCAppCenterItem_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_itemImg)).EndInit();
            this.pan_action.ResumeLayout(false);
            this.pan_action.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
