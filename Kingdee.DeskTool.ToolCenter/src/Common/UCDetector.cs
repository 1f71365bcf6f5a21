/*
 * A user control that, on Load, reads the Path value under each of four product keys in
 * HKEY_LOCAL_MACHINE. It lists one row per key, in ProductKeys order, showing the key, the path
 * read, and 是 or 否 for whether that path is an existing folder. InitializeComponent builds a bold
 * title docked over a details-view list and hooks Load to the method that fills the list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Kingdee.DeskTool.Detector.Common
{
    /// <summary>
    /// K/3环境检测: for each K/3 product key, the install Path it holds and whether that folder
    /// exists.
    /// </summary>
    public class UCDetector : UserControl
    {
        /// <summary>
        /// The keys that UCAppCenter reads the K/3 install path from, in the same order.
        /// </summary>
        private static readonly string[] ProductKeys = new string[]
        {
            "SOFTWARE\\KINGDEE\\KDPRODUCT",
            "SOFTWARE\\KINGDEE\\KDPRODUCT\\KEE",
            "SOFTWARE\\KINGDEE\\KDPRODUCT\\KSE",
            "SOFTWARE\\KINGDEE\\KDPRODUCT\\KUE"
        };

        public UCDetector()
        {
            InitializeComponent();
        }

        private void UCDetector_Load(object sender, EventArgs e)
        {
            foreach (string productKey in ProductKeys)
            {
                string path = RegistryHelper.GetLocalRegistryValue(Registry.LocalMachine, productKey, "Path").ToString();
                // A blank or whitespace-only path counts as absent without touching the disk.
                // Otherwise Directory.Exists decides, so a path that names a file also shows 否.
                bool exists = path.Trim().Length > 0 && Directory.Exists(path);
                lv_Products.Items.Add(new ListViewItem(new string[] { productKey, path, exists ? "是" : "否" }));
            }
        }

        #region 组件设计器生成的代码
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.ListView lv_Products;

        private void InitializeComponent()
        {
            this.lab_Title = new System.Windows.Forms.Label();
            this.lv_Products = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lab_Title
            // 
            this.lab_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Title.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(790, 30);
            this.lab_Title.Text = "K/3环境检测";
            // 
            // lv_Products
            // 
            this.lv_Products.Columns.Add("注册表项", 300);
            this.lv_Products.Columns.Add("安装路径", 360);
            this.lv_Products.Columns.Add("目录存在", 80);
            this.lv_Products.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Products.Name = "lv_Products";
            this.lv_Products.View = System.Windows.Forms.View.Details;
            // 
            // UCDetector
            // 
            this.Controls.Add(this.lv_Products);
            this.Controls.Add(this.lab_Title);
            this.Name = "UCDetector";
            this.Size = new System.Drawing.Size(790, 425);
            this.Load += new System.EventHandler(this.UCDetector_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
