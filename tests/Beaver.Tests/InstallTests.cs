/*
 * Drives the CAD plug-in installer form through its list boxes and buttons, then reads the
 * registry under HKEY_CURRENT_USER and the temp folders back to check what install and uninstall
 * did. The constructor writes the keys, makes a fresh temp folder with an empty menu folder,
 * points the form at it and shows it. Dispose removes both key trees and the folder, so every test
 * starts from the same state. A test makes the plug-in file with Build where it needs one, then
 * calls Select before clicking a button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Beaver.Install;
using Microsoft.Win32;
using Xunit;

namespace Beaver.Tests
{
    /// <summary>
    /// The CAD plug-in installer driven as a user does, against an AutoCAD 2011 key (build folder
    /// 2010) and a ZWCAD 24.0 key that the test writes.
    /// </summary>
    public class InstallTests : IDisposable
    {
        private const string Acad = @"Software\Autodesk\AutoCAD\R18.1";
        /// <summary>
        /// The trailing backslash lets an entry name be appended directly, as in AcadApps +
        /// "PELVILIA.Plugin".
        /// </summary>
        private const string AcadApps = Acad + @"\ACAD-8001:804\Applications\";
        private const string Zw = @"Software\ZWSOFT\ZWCAD\24.0";
        private const string ZwApps = Zw + @"\zh-CN\Applications\";
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly frmMain form;

        public InstallTests()
        {
            // An entry under the old plug-in file name is created up front, so the install test
            // can check that install deletes it.
            Registry.CurrentUser.CreateSubKey(AcadApps + "Beaver.Cad.Plugin.dll").Close();
            // Only the bare ZWCAD key is written; the zh-CN Applications entry that the test later
            // reads is left for install to create.
            Registry.CurrentUser.CreateSubKey(Zw).Close();
            Directory.CreateDirectory(Path.Combine(dir, "HaiLiMenus"));
            // The menu folder is given with a trailing separator, and it is the folder that
            // uninstall must leave empty.
            form = new frmMain { AppPath = dir, AppPathMenu = Path.Combine(dir, "HaiLiMenus") + "\\" };
            // Showing the form runs its Load handler, which fills the CAD list that the tests read
            // straight away.
            Dialogs.Run(form.Show);
        }

        public void Dispose()
        {
            form.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(Acad);
            Registry.CurrentUser.DeleteSubKeyTree(Zw);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each name must match an item's text exactly: IndexOf gives -1 for a missing one, and
        /// SetSelected then throws. The first plug-in in the second list is always picked.
        /// </summary>
        private void Select(params string[] cads)
        {
            var list = Dialogs.Find<ListBox>(form, "listBoxAutoCAD");
            list.ClearSelected();
            foreach (string cad in cads) list.SetSelected(list.Items.IndexOf(cad), true);
            Dialogs.Find<ListBox>(form, "listBoxBeaver").SelectedIndex = 0;
        }

        /// <summary>
        /// An empty file is enough, because only its presence in the folder for that CAD is
        /// checked: 2010 for AutoCAD 2011 and zwcad for ZWCAD.
        /// </summary>
        private void Build(string folder)
        {
            Directory.CreateDirectory(Path.Combine(dir, folder));
            File.WriteAllText(Path.Combine(dir, folder, "Beaver.Cad.Plugin.dll"), "");
        }

        [Fact]
        public void LoadListsTheSupportedAutoCadAndZwcad()
        {
            var cads = Dialogs.Find<ListBox>(form, "listBoxAutoCAD").Items.Cast<string>().ToList();
            Assert.Contains("CAD 2011", cads);
            // ZWCAD items carry two spaces after the prefix, so the text must match with both
            // spaces.
            Assert.Contains("ZW  24.0", cads);
        }

        [Fact]
        public void InstallWritesBothEntriesAndUninstallRemovesThemAndTheMenuFiles()
        {
            Build("2010");
            Build("zwcad");
            Select("CAD 2011", "ZW  24.0");
            // One success message covers both selected CADs.
            Assert.Equal(new[] { "加载成功" }, Dialogs.Click(form, "button_load"));

            // The entry under the old file name is gone after install.
            Assert.Null(Registry.CurrentUser.OpenSubKey(AcadApps + "Beaver.Cad.Plugin.dll"));
            using (var entry = Registry.CurrentUser.OpenSubKey(AcadApps + "PELVILIA.Plugin"))
                Assert.Equal((2, dir + @"\2010\Beaver.Cad.Plugin.dll", "海狸插件"), ((int)entry.GetValue("LOADCTRLS"), entry.GetValue("LOADER"), entry.GetValue("DESCRIPTION")));
            using (var entry = Registry.CurrentUser.OpenSubKey(ZwApps + "PELVILIA.Plugin"))
                Assert.Equal((15, dir + @"\zwcad\Beaver.Cad.Plugin.dll"), ((int)entry.GetValue("LOADCTRLS"), entry.GetValue("LOADER")));

            // A menu file put in the menu folder before uninstall must be deleted by it.
            File.WriteAllText(Path.Combine(dir, "HaiLiMenus", "beaver.cuix"), "");
            // Uninstall reports once for each selected CAD.
            Assert.Equal(new[] { "卸载成功", "卸载成功" }, Dialogs.Click(form, "button_unload"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(AcadApps + "PELVILIA.Plugin"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(ZwApps + "PELVILIA.Plugin"));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "HaiLiMenus")));
        }

        [Fact]
        public void AMissingBuildIsCountedAndTheFolderButtonSaysNotInstalled()
        {
            Select("CAD 2011");
            // With no build folder the first message names the problem and the second gives the
            // count, here 1; no entry is written.
            Assert.Equal(new[] { "选择对应版本，然后点击在线更新", "加载结束共发现1个问题" }, Dialogs.Click(form, "button_load"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(AcadApps + "PELVILIA.Plugin"));
            // The folder button then reports the plug-in as not installed.
            Assert.Equal(new[] { "插件未安装" }, Dialogs.Click(form, "btnDirectory"));
        }
    }
}
