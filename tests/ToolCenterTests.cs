/*
 * Drives the tool center's WinForms controls on a real display. Each test clears a private
 * registry, writes an AllFunction.xml catalogue with two categories, shows a UCAppCenter in a host
 * form, then clicks tiles or dialog rows by raising control events through reflection. It checks
 * the tiles built, the programs started (found through /proc and killed), the message boxes shown
 * (read and closed by a timer), the detector view, and the dialog's listing, switch and drag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Kingdee.DeskTool.Detector.Common;
using Kingdee.DeskTool.ToolCenter;
using Microsoft.Win32;
using Xunit;

// The WinForms tests share the screen, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ToolCenterTests : IDisposable
    {
        private static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// UCAppCenter and the dialog read the catalogue from this file in the base directory, so
        /// every test rewrites or deletes it.
        /// </summary>
        private static readonly string AllFunctionXml = Path.Combine(BaseDirectory, "AllFunction.xml");
        private readonly Form host = new Form();

        /// <summary>
        /// Runs once, before the first test instance is built and so before any test touches
        /// Registry.
        /// </summary>
        static ToolCenterTests()
        {
            // Registry.LocalMachine lives in this folder for the whole run, never in the machine's own.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(BaseDirectory, "registry"));
        }

        public ToolCenterTests()
        {
            // Each test starts with the whole product key tree removed, so no install path exists
            // unless the test sets one; false means no error is raised if the tree is already
            // gone.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\KINGDEE", false);
            // The default catalogue: category Web holds the WEB items Online (enabled) and Off
            // (disabled), and category K3 holds the enabled EXE items Detector and Tool.
            WriteCatalogue(Func("Online", "true", "WEB", "http://service.example/online") + Func("Off", "false", "WEB", "http://service.example/off"),
                Func("Detector", "true", "EXE", "K3Detector.exe") + Func("Tool", "true", "EXE", "K3ClientTool.exe"));
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private static string Func(string name, string isuse, string itemtype, string url)
        {
            // Only name, Isuse, item type and Url vary between items. FrmWidth 400 and FrmHeight
            // 300 are the values the tests expect among the web app's arguments.
            return "<Func Name='" + name + "' Isuse='" + isuse + "'><Title>" + name + " title</Title><Price>free</Price>" +
                "<Updatetime>2012-03-01</Updatetime><Descript>" + name + " text</Descript><Url>" + url + "</Url>" +
                "<FrmHeight>300</FrmHeight><FrmWidth>400</FrmWidth><Itemtype>" + itemtype + "</Itemtype>" +
                "<BackgroundImageName>tool_48.png</BackgroundImageName><NormalImage>tool_1.png</NormalImage><MoveImage>tool_2.png</MoveImage></Func>";
        }

        private static void WriteCatalogue(string webFuncs, string k3Funcs)
        {
            File.WriteAllText(AllFunctionXml, "<HeadFunc><AppFuncs title='Web'>" + webFuncs + "</AppFuncs><AppFuncs title='K3'>" + k3Funcs + "</AppFuncs></HeadFunc>");
        }

        private static void SetInstallPath(string productKey, string path)
        {
            // CreateSubKey opens the key if it exists, or creates it together with any missing
            // parents.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(productKey))
            {
                key.SetValue("Path", path);
            }
        }

        private static void Pump()
        {
            // Ten rounds of DoEvents and a 10 ms sleep, about 100 ms, let queued layout, paint and
            // click handling run.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private UCAppCenter ShowAppCenter()
        {
            UCAppCenter center = new UCAppCenter();
            center.Dock = DockStyle.Fill;
            host.ClientSize = new Size(790, 425);
            host.Controls.Add(center);
            host.Show();
            // Pumping lets the shown center finish building its controls before the test reads
            // them.
            Pump();
            return center;
        }

        private static Dictionary<string, UCToolItem> Tiles(UCAppCenter center)
        {
            Dictionary<string, UCToolItem> tiles = new Dictionary<string, UCToolItem>();
            foreach (Control control in center.Controls)
            {
                if (control is FlowLayoutPanel)
                {
                    foreach (UCToolItem item in control.Controls)
                    {
                        // A tile's ItemName holds the tool's title, as the keys used in the tests
                        // show; Add throws if two tiles share a name.
                        tiles.Add(item.ItemName, item);
                    }
                }
            }
            return tiles;
        }

        /// <summary>
        /// Raises a control's own event, as a click or a mouse move over it does.
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            // The On methods are protected on Control, so reflection is needed to call them; Pump
            // then lets the handlers' effects settle.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Pump();
        }

        private static void Click(UCToolItem tile)
        {
            // The tile's first child is the part that takes clicks and hover.
            Raise(tile.Controls[0], "OnClick", EventArgs.Empty);
        }

        private static T Field<T>(object owner, string name)
        {
            // A wrong field name yields a null FieldInfo, and the GetValue call then fails the
            // test.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Waits for a started program, stops it, and returns its arguments after the program path.
        /// </summary>
        private static string[] StopStartedProgram(string program)
        {
            // Polls up to 100 rounds, with a Pump between rounds, for a process whose command line
            // has the program path as its second item.
            for (int i = 0; i < 100; i++)
            {
                foreach (string process in Directory.GetDirectories("/proc"))
                {
                    string[] commandLine;
                    try
                    {
                        // cmdline holds NUL-separated arguments with a trailing NUL; a process
                        // that ends or refuses access while being read is skipped.
                        commandLine = File.ReadAllText(Path.Combine(process, "cmdline")).TrimEnd('\0').Split('\0');
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    // Item 1 must be the program path, as when a runtime runs the .exe, so the
                    // program's own arguments start at item 2.
                    if (commandLine.Length > 1 && commandLine[1] == program)
                    {
                        // The program is killed at once, so no started window or process outlives
                        // the test.
                        Process.GetProcessById(int.Parse(Path.GetFileName(process))).Kill();
                        string[] arguments = new string[commandLine.Length - 2];
                        Array.Copy(commandLine, 2, arguments, 0, arguments.Length);
                        return arguments;
                    }
                }
                Pump();
            }
            throw new Xunit.Sdk.XunitException(program + " was not started");
        }

        /// <summary>
        /// Runs the action and returns the text of the message box it opens, closing the box.
        /// </summary>
        private static string AlertOf(Action action)
        {
            string text = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // The timer ticks on the UI thread while the message box's own modal loop runs, so
                // it can find and close the box even though action() blocks until then.
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    Form box = null;
                    foreach (Form form in Application.OpenForms)
                    {
                        // The box is found by its form type name, and its text is read from the
                        // box's msgbox_text field.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            box = form;
                        }
                    }
                    if (box != null)
                    {
                        // Stopping the timer first keeps a later tick from acting while the box
                        // closes.
                        timer.Stop();
                        text = Field<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            // The result stays null if action opened no box.
            return text;
        }

        [Fact]
        public void EachCategoryShowsItsHeaderAndEnabledToolsAndHoverShowsTheTitle()
        {
            UCAppCenter center = ShowAppCenter();

            // Header panels appear in catalogue order with the category title as their first
            // child's text. Only enabled tools become tiles, so Off has none.
            List<string> headers = new List<string>();
            foreach (Control control in center.Controls)
            {
                if (control is Panel && !(control is FlowLayoutPanel))
                {
                    headers.Add(control.Controls[0].Text);
                }
            }
            Assert.Equal(new[] { "Web", "K3" }, headers);
            Assert.Equal(new[] { "Online title", "Detector title", "Tool title" }, Tiles(center).Keys);

            UCToolItem tile = Tiles(center)["Online title"];
            Control picture = tile.Controls[0];
            // Hovering swaps in the tile's MoveImage and shows the title as the tooltip; leaving
            // restores NormalImage.
            Raise(picture, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(tile.MoveImage, picture.BackgroundImage);
            Assert.Equal("Online title", Field<ToolTip>(tile, "toolTip1").GetToolTip(picture));
            Raise(picture, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(tile.NormalImage, picture.BackgroundImage);
        }

        [Fact]
        public void OnlyIsuseTrueShowsATile()
        {
            // Isuse must be exactly lower-case true: True and Y both give no tile.
            WriteCatalogue(Func("Lower", "true", "WEB", "u") + Func("Upper", "True", "WEB", "u") + Func("Yes", "Y", "WEB", "u"), "");

            Assert.Equal(new[] { "Lower title" }, Tiles(ShowAppCenter()).Keys);
        }

        [Fact]
        public void WithoutAllFunctionXmlOnlyTheHiddenLabelIsLeft()
        {
            File.Delete(AllFunctionXml);

            UCAppCenter center = ShowAppCenter();

            Assert.Single(center.Controls);
            Assert.IsType<Label>(center.Controls[0]);
            Assert.False(center.Controls[0].Visible);
        }

        [Fact]
        public void WebTileStartsTheWebAppWithTheToolsQuotedValues()
        {
            Click(Tiles(ShowAppCenter())["Online title"]);

            // A WEB tile starts KdSerDeskTop.WebApp.exe from the base directory with title,
            // FrmWidth, FrmHeight and Url as its arguments, in that order.
            Assert.Equal(new[] { "Online title", "400", "300", "http://service.example/online" },
                StopStartedProgram(Path.Combine(BaseDirectory, "KdSerDeskTop.WebApp.exe")));
        }

        [Fact]
        public void ExeTileRunsTheFileFromTheK3InstallPath()
        {
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT", BaseDirectory);

            Click(Tiles(ShowAppCenter())["Tool title"]);

            // The tool is found in the base directory set as the install path and is started with
            // no arguments.
            Assert.Empty(StopStartedProgram(Path.Combine(BaseDirectory, "K3ClientTool.exe")));
        }

        [Fact]
        public void ExeTileAlertsWhenThereIsNoInstallPathOrNoSuchFile()
        {
            UCAppCenter center = ShowAppCenter();

            Assert.Equal("温馨提醒：此功能必须安装K/3客户端才能使用！", AlertOf(delegate { center.ExecuteK3Tool("K3ClientTool.exe"); }));
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT", BaseDirectory);
            // Once a path is set but the named file is not in it, the second, different message
            // appears.
            Assert.Equal("温馨提醒：当前K/3系统版本不支持此功能！", AlertOf(delegate { center.ExecuteK3Tool("Missing.exe"); }));
        }

        [Fact]
        public void InstallPathKeysAreReadKdproductThenKeeKseKue()
        {
            UCAppCenter center = ShowAppCenter();
            string empty = Directory.CreateDirectory(Path.Combine(BaseDirectory, "emptyInstall")).FullName;
            // K3ClientTool.exe exists only in the base directory, so an alert here instead of a
            // started tool shows the search stopped at the empty KEE folder.
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT", " ");
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT\\KEE", empty);
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT\\KSE", BaseDirectory);
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT\\KUE", BaseDirectory);
            // A blank KDPRODUCT is passed over, and KEE comes before KSE and KUE.
            Assert.Equal("温馨提醒：当前K/3系统版本不支持此功能！", AlertOf(delegate { center.ExecuteK3Tool("K3ClientTool.exe"); }));

            // KDPRODUCT now names the empty folder and KEE the base directory; the alert shows
            // that a non-blank KDPRODUCT is used even though KEE holds the file.
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT", empty);
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT\\KEE", BaseDirectory);
            // KDPRODUCT comes before KEE.
            Assert.Equal("温馨提醒：当前K/3系统版本不支持此功能！", AlertOf(delegate { center.ExecuteK3Tool("K3ClientTool.exe"); }));
        }

        [Fact]
        public void DetectorTileReplacesTheTilesWithTheEnvironmentCheck()
        {
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT", BaseDirectory);
            // KSE points at a folder that does not exist, so row 2 shows 否.
            SetInstallPath("SOFTWARE\\KINGDEE\\KDPRODUCT\\KSE", Path.Combine(BaseDirectory, "missing"));
            UCAppCenter center = ShowAppCenter();

            Click(Tiles(center)["Detector title"]);

            // Clicking the Detector tile leaves a UCDetector as the center's only child, with one
            // row per product key in ProductKeys order, KSE third.
            UCDetector detector = Assert.IsType<UCDetector>(Assert.Single(center.Controls));
            ListView products = Field<ListView>(detector, "lv_Products");
            // There are four rows, even though KEE and KUE have no Path value set here.
            Assert.Equal(4, products.Items.Count);
            Assert.Equal(new[] { "SOFTWARE\\KINGDEE\\KDPRODUCT", BaseDirectory, "是" }, Cells(products.Items[0]));
            Assert.Equal(new[] { "SOFTWARE\\KINGDEE\\KDPRODUCT\\KSE", Path.Combine(BaseDirectory, "missing"), "否" }, Cells(products.Items[2]));
        }

        private static string[] Cells(ListViewItem row)
        {
            return new[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[2].Text };
        }

        private frmToolCenter ShowToolCenter(UCAppCenter center)
        {
            // The dialog gets the center's refreshControls, as frmMain passes it, so switching a
            // tool rebuilds the center's tiles.
            frmToolCenter dialog = new frmToolCenter(center.refreshControls);
            // A manual position at (100, 100) gives the drag test a known starting point.
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = new Point(100, 100);
            dialog.Show();
            Pump();
            return dialog;
        }

        /// <summary>
        /// The dialog's rows and category headers by their text, from the top down.
        /// </summary>
        private static List<Control> Rows(frmToolCenter dialog)
        {
            List<Control> rows = new List<Control>();
            foreach (Control row in Field<Panel>(dialog, "pan_FunctionList").Controls)
            {
                // Inserting at the front reverses the panel's Controls order, so index 0 is the
                // topmost row.
                rows.Insert(0, row);
            }
            return rows;
        }

        private static string RowText(Control row)
        {
            // Category headers carry their text in the first child; tool rows are UCAppCenterItem
            // controls with named labels inside their first child.
            if (!(row is UCAppCenterItem))
            {
                return row.Controls[0].Text;
            }
            Control panel = row.Controls[0];
            // Joins title, price, update time, description and whether the item image is set,
            // separated by |, into one string per row.
            return panel.Controls["lab_Title"].Text + "|" + panel.Controls["lab_price"].Text + "|" + panel.Controls["lab_updatetime"].Text + "|" +
                panel.Controls["lab_descript"].Text + "|" + (panel.Controls["pic_itemImg"].BackgroundImage != null);
        }

        [Fact]
        public void DialogListsEveryToolUnderItsCategory()
        {
            using (frmToolCenter dialog = ShowToolCenter(ShowAppCenter()))
            {
                // Categories appear in reverse catalogue order, K3 then Web, and the tools within
                // each also in reverse; disabled Off is listed here, unlike among the tiles.
                Assert.Equal(new[]
                {
                    "【K3】", "Tool title|free|2012-03-01|Tool text|True", "Detector title|free|2012-03-01|Detector text|True",
                    "【Web】", "Off title|free|2012-03-01|Off text|True", "Online title|free|2012-03-01|Online text|True"
                }, Rows(dialog).ConvertAll(RowText));
            }
        }

        private static Control Switch(frmToolCenter dialog, int row)
        {
            return Rows(dialog)[row].Controls[0].Controls["pan_action"].Controls["lab_action"];
        }

        [Fact]
        public void SwitchTurnsAToolOnWritesTheFileAndRebuildsTheTiles()
        {
            UCAppCenter center = ShowAppCenter();
            using (frmToolCenter dialog = ShowToolCenter(center))
            {
                // Row 4 is Off: 【K3】, Tool, Detector, 【Web】, Off, Online.
                Raise(Switch(dialog, 4), "OnClick", EventArgs.Empty);

                // After the click the label offers 停用, the file has Off's Isuse rewritten to true,
                // and refreshControls has added Off's tile.
                Assert.Equal("停用", Switch(dialog, 4).Text);
                Assert.Contains("<Func Name=\"Off\" Isuse=\"true\">", File.ReadAllText(AllFunctionXml));
                Assert.Contains("Off title", Tiles(center).Keys);
            }
        }

        [Fact]
        public void SwitchTurnsAnythingButFalseOff()
        {
            WriteCatalogue(Func("Yes", "Y", "WEB", "u"), "");
            UCAppCenter center = ShowAppCenter();
            using (frmToolCenter dialog = ShowToolCenter(center))
            {
                // The catalogue is deleted after the dialog loaded, yet the click writes a
                // complete file, so the switch saves what the dialog holds rather than rereading
                // the file.
                File.Delete(AllFunctionXml);
                // Row 2 is Yes, after the two headers; Y is not false, so the switch treats the
                // tool as on and turns it off.
                Raise(Switch(dialog, 2), "OnClick", EventArgs.Empty);

                Assert.Equal("启用", Switch(dialog, 2).Text);
                Assert.Contains("<Func Name=\"Yes\" Isuse=\"false\">", File.ReadAllText(AllFunctionXml));
            }
        }

        [Fact]
        public void DialogImageStartsTheToolThroughTheWebApp()
        {
            using (frmToolCenter dialog = ShowToolCenter(ShowAppCenter()))
            {
                // Row 5 is Online; clicking its image starts the web app with the same arguments
                // as the tile does.
                Raise(Rows(dialog)[5].Controls[0].Controls["pic_itemImg"], "OnClick", EventArgs.Empty);

                Assert.Equal(new[] { "Online title", "400", "300", "http://service.example/online" },
                    StopStartedProgram(Path.Combine(BaseDirectory, "KdSerDeskTop.WebApp.exe")));
            }
        }

        [Fact]
        public void DraggingTheTopBarMovesTheDialogAndTheXClosesIt()
        {
            frmToolCenter dialog = ShowToolCenter(ShowAppCenter());
            Point bar = Field<Panel>(dialog, "pan_Top").PointToScreen(new Point(300, 10));

            // xdotool presses on the top bar, moves 60 right and 40 down, and releases, pausing
            // between steps so the dialog's mouse handlers see each one; the UI is pumped until
            // the command exits.
            Process drag = Process.Start("xdotool", string.Format("mousemove {0} {1} mousedown 1 sleep 0.5 mousemove {2} {3} sleep 0.5 mouseup 1", bar.X, bar.Y, bar.X + 60, bar.Y + 40));
            while (!drag.HasExited)
            {
                Pump();
            }
            Pump();
            // The dialog started at (100, 100), so the 60 by 40 drag leaves it at (160, 140).
            Assert.Equal(new Point(160, 140), dialog.Location);

            // exClose acts on a left-button OnMouseClick, which closes and disposes the dialog.
            Raise(Field<Control>(dialog, "exClose"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(dialog.IsDisposed);
        }
    }
}
