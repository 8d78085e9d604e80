using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Windows;
using Beaver.Nest.Plugin;
using Beaver.Service.Helper;
using Xunit;

namespace Beaver.Tests
{
    /// <summary>
    /// The nest plug-in as the stand-in host loads it: Main.Initialize once, then its palette,
    /// drawing, menu and command, and the account and nest tabs against a local listener.
    /// </summary>
    public class NestPluginTests
    {
        private static readonly Main Plugin = new Main();
        /// <summary>
        /// The console text that Initialize wrote, kept so a test can look for the plug-in's name
        /// in it.
        /// </summary>
        private static readonly string Output;

        static NestPluginTests()
        {
            // The console is redirected only around Initialize and restored right after, so later
            // writes reach the real console.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            Plugin.Initialize();
            Console.SetOut(console);
            Output = output.ToString();
        }

        /// <summary>
        /// NestControl sits in a TabPage, which sits in the TabControl, so Parent.Parent reaches
        /// the tab strip; this holds only while that nesting stays.
        /// </summary>
        private static TabControl Tabs => (TabControl)Main.NestControl.Parent.Parent;

        /// <summary>
        /// Single throws unless exactly one tab has the given text.
        /// </summary>
        private static T Find<T>(string tab, string name) where T : Control
        {
            return Dialogs.Find<T>(Tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab), name);
        }

        /// <summary>
        /// Calls a non-public instance method by name, such as OnDropDown, with EventArgs.Empty, so
        /// the control raises its event as if the user had acted.
        /// </summary>
        private static void Raise(Control control, string method)
        {
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void InitializeBuildsThePaletteTheDrawingAndTheMenu()
        {
            Assert.Equal(new[] { "账户", "套料", "工具" }, Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The account tab is the one selected after loading.
            Assert.Equal("账户", Tabs.SelectedTab.Text);
            Assert.True(Main.PaletteSet.Visible);
            Assert.Contains("海狸套料", Output);

            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                // Each layer name with the colour index that Initialize must give it; some indexes
                // are shared by two layers.
                var colours = new[] { ("轮廓线", 1), ("文字", 2), ("折弯线", 3), ("铝板", 4), ("钢龙骨", 5), ("标注线", 6), ("面积", 7), ("错误", 115), ("激光标识", 4), ("激光外框", 5), ("转塔外框", 115) };
                foreach (var (name, colour) in colours)
                    Assert.Equal(colour, ((LayerTableRecord)tr.GetObject(layers[name], OpenMode.ForRead)).Color.ColorIndex);
                var style = (TextStyleTableRecord)tr.GetObject(db.Textstyle, OpenMode.ForRead);
                // The current text style must be NestText with height 40.
                Assert.Equal(("NestText", 40.0), (style.Name, style.TextSize));
            }

            AcadMenuBar bar = ((AcadApplication)Application.AcadApplication).MenuBar;
            // The plug-in's menu is the last one on the bar.
            AcadPopupMenu menu = bar.Item(bar.Count - 1);
            Assert.Equal("海狸", menu.Name);
            // Each item reads as label, space, macro. A null label or macro adds nothing, so the
            // separator gives " ", and the tools item has a submenu and an empty macro.
            Assert.Equal(new[] { "套料 NEST\n", "参数 USET\n", "工具 ", " ", "关于   HLGY\n" }, Enumerable.Range(0, menu.Count).Select(i => menu.Item(i).Label + " " + menu.Item(i).Macro));
            AcadPopupMenu tools = menu.Item(2).SubMenu;
            // The tools submenu has eight items, the first merging DXF files.
            Assert.Equal(8, tools.Count);
            Assert.Equal(("合并DXF", "MDXF\n"), (tools.Item(0).Label, tools.Item(0).Macro));
        }

        [Fact]
        public void NestShowsTheHiddenPaletteAndADropDownKeepsFocusOnlyWhileDocked()
        {
            // The palette is hidden first, so the test can see the nest command show it again.
            Main.PaletteSet.Visible = false;
            Plugin.OpenNestPaletteSet();
            Assert.True(Main.PaletteSet.Visible);

            var tenants = Find<ComboBox>("账户", "cmbTenant");
            // Undocked, opening a drop-down leaves KeepFocus off.
            Main.PaletteSet.Dock = DockSides.None;
            Raise(tenants, "OnDropDown");
            Assert.False(Main.PaletteSet.KeepFocus);

            // Docked, a drop-down on any tab turns KeepFocus on, and closing one, even another
            // combo, turns it off again.
            Main.PaletteSet.Dock = DockSides.Left;
            Raise(Find<ComboBox>("套料", "cmbProject"), "OnDropDown");
            Assert.True(Main.PaletteSet.KeepFocus);
            Raise(tenants, "OnDropDownClosed");
            Assert.False(Main.PaletteSet.KeepFocus);
            // The dock side is reset because the next test uses the same palette.
            Main.PaletteSet.Dock = DockSides.None;
        }

        /// <summary>
        /// Sign-in succeeds only when the body holds the password 123456 and then returns token t1
        /// with a user id. The tenant route lists two tenants, and switching succeeds only for the
        /// second one, returning t2. The project list depends on the bearer token: t2 gives one
        /// project, any other token gives the two default ones. Unknown paths give 404. CacheHelper
        /// is then pointed at the server and its token cleared, so each test starts signed out.
        /// </summary>
        private static TestServer Platform()
        {
            var server = new TestServer((request, body) =>
            {
                string auth = request.Headers["Authorization"];
                switch (request.Url.AbsolutePath)
                {
                    case "/api/user/account/token":
                        return body.Contains("\"123456\"") ? (200, "{\"token\":\"t1\",\"userId\":\"5d1a6c8e-0b7f-4f43-9a52-2c1e7b3d9f01\"}") : (400, "{\"error\":{\"message\":\"账号或密码错误\"}}");
                    case "/api/user/account/5d1a6c8e-0b7f-4f43-9a52-2c1e7b3d9f01/tenants":
                        return (200, "[{\"id\":\"a3c2e1d0-1111-4c5d-8e9f-000000000001\",\"name\":\"一厂\"},{\"id\":\"a3c2e1d0-2222-4c5d-8e9f-000000000002\",\"name\":\"二厂\"}]");
                    case "/api/user/account/switch":
                        return body.Contains("a3c2e1d0-2222") ? (200, "{\"token\":\"t2\"}") : (400, "{}");
                    case "/api/cad/project/list":
                        return auth == "Bearer t2" ? (200, "[{\"id\":\"7d0e2f64-8b0a-4c52-9d6a-3f2f6f1b9a12\",\"name\":\"二厂方案\"}]")
                            : (200, "[{\"id\":\"7d0e2f64-8b0a-4c52-9d6a-3f2f6f1b9a10\",\"name\":\"幕墙一期\"},{\"id\":\"7d0e2f64-8b0a-4c52-9d6a-3f2f6f1b9a11\",\"name\":\"幕墙二期\"}]");
                    default:
                        return (404, "");
                }
            });
            CacheHelper.Instance.ClientApiUrl = server.Url;
            CacheHelper.Instance.Token = null;
            return server;
        }

        /// <summary>
        /// The account is always demo; PerformClick runs the login button's Click handler before
        /// returning.
        /// </summary>
        private static void SignIn(string password)
        {
            Find<TextBox>("账户", "txtAccount").Text = "demo";
            Find<TextBox>("账户", "txtPassword").Text = password;
            Find<Button>("账户", "btnLogin").PerformClick();
        }

        /// <summary>
        /// GetItemText gives each item's shown text, whatever object type the combo holds.
        /// </summary>
        private static string[] Projects()
        {
            var projects = Find<ComboBox>("套料", "cmbProject");
            return projects.Items.Cast<object>().Select(projects.GetItemText).ToArray();
        }

        [Fact]
        public void SignInListsTenantsAndProjectsAndAFailedOneLeavesThem()
        {
            using (Platform())
            {
                SignIn("123456");
                var tenants = Find<ComboBox>("账户", "cmbTenant");
                Assert.Equal(new[] { "一厂", "二厂" }, tenants.Items.Cast<object>().Select(tenants.GetItemText));
                Assert.Equal(new[] { "幕墙一期", "幕墙二期" }, Projects());
                // The token from sign-in is stored in CacheHelper for later calls.
                Assert.Equal("t1", CacheHelper.Instance.Token);

                // A failed sign-in shows the server's error message and keeps the project list
                // loaded before.
                SignIn("wrong");
                Assert.Equal("账号或密码错误", Find<Label>("账户", "lblMessage").Text);
                Assert.Equal(new[] { "幕墙一期", "幕墙二期" }, Projects());
            }
        }

        [Fact]
        public void TenantSwitchSendsTheSwitchedTokenAndReloadsTheProjects()
        {
            using (var server = Platform())
            {
                SignIn("123456");
                var tenants = Find<ComboBox>("账户", "cmbTenant");
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for a user's choice, so the test raises it.
                tenants.SelectedIndex = 1;
                Raise(tenants, "OnSelectionChangeCommitted");

                // The last request must be the project list, sent with the switched token t2.
                Assert.Equal(("GET /api/cad/project/list", "Bearer t2"), (server.Requests.Last().Line, server.Requests.Last().Authorization));
                Assert.Equal(new[] { "二厂方案" }, Projects());
            }
        }
    }
}
