/*
 * Drives the Beaver.Unfold.Install form. The constructor writes three AutoCAD release keys under
 * HKEY_CURRENT_USER and shows the form on an empty temp folder. Dispose deletes each release tree
 * and the folder. Select picks CAD 2007 and the first plug-in before a button is clicked. The
 * tests then read the single Applications entry under R17.0 to see what install and uninstall did.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Beaver.Unfold.Install;
using Microsoft.Win32;
using Xunit;

namespace Beaver.Tests
{
    /// <summary>
    /// The nest plug-in installer driven as a user does, against AutoCAD keys that the test writes:
    /// R17.0 (2007, offered), R18.0 (2010, detected but not offered), R23.1 (2020, no 804 key).
    /// </summary>
    public class UnfoldInstallTests : IDisposable
    {
        private const string Acad = @"Software\Autodesk\AutoCAD\";
        /// <summary>
        /// The only entry any test expects: the plug-in file name under the R17.0 Applications key.
        /// </summary>
        private const string Entry = Acad + @"R17.0\ACAD-5001:804\Applications\Beaver.Nest.Plugin.dll";
        /// <summary>
        /// Each item is a release key followed by a product key below it.
        /// </summary>
        private static readonly string[] Versions = { @"R17.0\ACAD-5001:804", @"R18.0\ACAD-6001:804", @"R23.1\ACAD-3001:409" };
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly frmMain form;

        public UnfoldInstallTests()
        {
            foreach (string version in Versions) Registry.CurrentUser.CreateSubKey(Acad + version).Close();
            Directory.CreateDirectory(dir);
            form = new frmMain { AppPath = dir };
            Dialogs.Run(form.Show);
        }

        public void Dispose()
        {
            form.Dispose();
            // Only the release part before the backslash is deleted, which also removes any entry
            // that install added below it.
            foreach (string version in Versions) Registry.CurrentUser.DeleteSubKeyTree(Acad + version.Split('\\')[0]);
            Directory.Delete(dir, true);
        }

        private void Select()
        {
            var cads = Dialogs.Find<ListBox>(form, "listBoxAutoCAD");
            cads.ClearSelected();
            // Selecting by text needs CAD 2007 to be listed, which only the R17.0 key gives.
            cads.SelectedItem = "CAD 2007";
            Dialogs.Find<ListBox>(form, "listBoxBeaver").SelectedIndex = 0;
        }

        [Fact]
        public void LoadListsTheDetectedOfferedVersionsAndMakesTheirFolders()
        {
            var cads = Dialogs.Find<ListBox>(form, "listBoxAutoCAD").Items.Cast<string>();
            Assert.Contains("CAD 2007", cads);
            Assert.DoesNotContain("CAD 2010", cads);
            Assert.DoesNotContain("CAD 2020", cads);
            var plugins = Dialogs.Find<ListBox>(form, "listBoxBeaver");
            // The plug-in's shown text carries its version.
            Assert.Equal("海狸套料-V1.3.2", plugins.GetItemText(plugins.Items[0]));
            // Load makes a folder for each detected release, offered or not, so 2007 and 2010
            // exist and 2020, the release without the 804 key, does not.
            Assert.True(Directory.Exists(Path.Combine(dir, "2007")));
            Assert.True(Directory.Exists(Path.Combine(dir, "2010")));
            Assert.False(Directory.Exists(Path.Combine(dir, "2020")));
        }

        [Fact]
        public void InstallWritesTheEntryAndUninstallRemovesIt()
        {
            // Install looks for the plug-in file in the Nest subfolder of the release folder.
            Directory.CreateDirectory(Path.Combine(dir, "2007", "Nest"));
            File.WriteAllText(Path.Combine(dir, "2007", "Nest", "Beaver.Nest.Plugin.dll"), "");
            Select();

            Assert.Equal(new[] { "加载成功" }, Dialogs.Click(form, "button_load"));
            using (var entry = Registry.CurrentUser.OpenSubKey(Entry))
            {
                Assert.Equal("海狸套料", entry.GetValue("DESCRIPTION"));
                // The values are compared as boxed ints, so they pass only if they were written as
                // DWORD values and not as strings.
                Assert.Equal(2, entry.GetValue("LOADCTRLS"));
                Assert.Equal(dir + @"\2007\Nest\Beaver.Nest.Plugin.dll", entry.GetValue("LOADER"));
                Assert.Equal(1, entry.GetValue("MANAGED"));
            }

            Assert.Equal(new[] { "卸载成功" }, Dialogs.Click(form, "button_unload"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Entry));
        }

        [Fact]
        public void AMissingFileIsCountedAndNothingIsWritten()
        {
            Select();
            // The missing-file message has a leading space and the full path that was looked for;
            // the second message gives the problem count.
            Assert.Equal(new[] { " 未找到文件: " + dir + @"\2007\Nest\Beaver.Nest.Plugin.dll", "加载结束共发现1个问题" }, Dialogs.Click(form, "button_load"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Entry));
        }
    }
}
