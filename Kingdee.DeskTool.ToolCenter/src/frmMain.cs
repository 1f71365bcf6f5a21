/*
 * The main window docks a UCAppCenter beneath a top link. Clicking the link opens frmToolCenter as
 * a modal dialog and hands it the center's refreshControls, so a tool switched in the dialog
 * rebuilds the tiles.
 */
using System;
using System.Windows.Forms;

namespace Kingdee.DeskTool.ToolCenter
{
    /// <summary>
    /// The main window: the tool tiles, and the entry to the management dialog, since the app
    /// center's own entry is hidden.
    /// </summary>
    public class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void link_Center_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmToolCenter center = new frmToolCenter(ucAppCenter.refreshControls);
            center.ShowDialog();
        }

        #region 组件设计器生成的代码
        private UCAppCenter ucAppCenter;
        private System.Windows.Forms.LinkLabel link_Center;

        private void InitializeComponent()
        {
            this.ucAppCenter = new Kingdee.DeskTool.ToolCenter.UCAppCenter();
            this.link_Center = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // ucAppCenter
            // 
            this.ucAppCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAppCenter.Name = "ucAppCenter";
            // 
            // link_Center
            // 
            this.link_Center.Dock = System.Windows.Forms.DockStyle.Top;
            this.link_Center.Name = "link_Center";
            this.link_Center.Size = new System.Drawing.Size(790, 24);
            this.link_Center.Text = "【管理中心】";
            this.link_Center.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link_Center.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_Center_LinkClicked);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(790, 450);
            this.Controls.Add(this.ucAppCenter);
            this.Controls.Add(this.link_Center);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "应用中心";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
