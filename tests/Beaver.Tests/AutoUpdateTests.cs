using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Beaver.AutoUpdate;
using Beaver.Core.Helper;
using Xunit;

namespace Beaver.Tests
{
    /// <summary>
    /// The updater's window as Program starts it, with the installer's Base64 argument, against a
    /// local listener that serves an update list and its files.
    /// </summary>
    public class AutoUpdateTests : IDisposable
    {
        // The form joins its paths to the base folder as it is; under the test host that folder has
        // no trailing separator, so the config and the fetched list sit beside it, not in it.
        private static readonly string ExeFolder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string ConfigPath = ExeFolder + "UpdateConfig.xml";
        private readonly string folder = "u" + Guid.NewGuid().ToString("N");
        private readonly Dictionary<string, string> served = new Dictionary<string, string> { { "a.txt", "hello" }, { "sub/b.txt", "world!!" } };
        private frmMain form;

        public void Dispose()
        {
            form?.Dispose();
            File.Delete(ConfigPath);
            foreach (string dir in new[] { Path.Combine(ExeFolder, folder), ExeFolder + folder })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        private TestServer Server(params string[] listed)
        {
            string items = string.Concat(listed.Select(name => "<ClentFileItem><Name>" + name + "</Name><Size>" + (served.TryGetValue(name, out string text) ? text.Length : 3) + "</Size><UpdateTime>2026-12-01</UpdateTime></ClentFileItem>"));
            var server = new TestServer((request, body) =>
            {
                string path = request.Url.AbsolutePath.Substring(("/cad/" + folder + "/").Length);
                return path == "ClentFile.xml" ? (200, "<ClentFile><Files>" + items + "</Files></ClentFile>")
                    : served.TryGetValue(path, out string text) ? (200, text) : (404, "");
            });
            File.WriteAllText(ConfigPath, "<UpdateConfig><ServerUrl>" + server.Url + "cad</ServerUrl><QuickLoad>false</QuickLoad></UpdateConfig>");
            return server;
        }

        private List<string> Start()
        {
            // Application.Run gives the window's thread this context; the download events come back through it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new frmMain(Base64Helper.Base64Decode(Base64Helper.Base64Encode("Auto@" + folder + "@ ")));
            return Dialogs.Run(form.Show);
        }

        private string Text(string control) => Dialogs.Find<Control>(form, control).Text;

        private void WaitFor(string control, string text)
        {
            for (DateTime end = DateTime.Now.AddSeconds(20); Text(control) != text && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            Assert.Equal(text, Text(control));
        }

        [Fact]
        public void EveryFileLandsUnderTheFolderWithItsSize()
        {
            using (Server("a.txt", "sub/b.txt"))
            {
                Start();
                WaitFor("lbl_SUM", "文件：2/2");
                Assert.Equal("hello", File.ReadAllText(Path.Combine(ExeFolder, folder, "a.txt")));
                Assert.Equal("world!!", File.ReadAllText(Path.Combine(ExeFolder, folder, "sub", "b.txt")));
                Assert.Equal("大小：12B/12B", Text("lbl_Size"));
                var grid = Dialogs.Find<DataGridView>(form, "dgvDownLoad");
                Assert.Equal(new[] { "5B", "7B" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["col_Size"].FormattedValue));
            }
        }

        [Fact]
        public void AFileTheServerLacksIsCountedAndRetried()
        {
            using (Server("a.txt", "c.txt"))
            {
                Start();
                WaitFor("btn_Ok", "重新更新");
                Assert.Equal("文件更新失败1个，请关闭CAD后重试", Text("lbl_Error"));
                Assert.Equal("文件：1/2", Text("lbl_SUM"));

                served["c.txt"] = "new";
                Dialogs.Click(form, "btn_Ok");
                WaitFor("lbl_SUM", "文件：2/2");
                Assert.Equal("new", File.ReadAllText(Path.Combine(ExeFolder, folder, "c.txt")));
            }
        }

        [Fact]
        public void AMissingConfigIsWrittenWithTheDefaultsAndAnUnreachableServerIsReported()
        {
            File.Delete(ConfigPath);
            // A list left by an earlier update is not taken for the one that could not be fetched.
            Directory.CreateDirectory(ExeFolder + folder);
            File.WriteAllText(Path.Combine(ExeFolder + folder, "ClentFile.xml"), "<ClentFile><Files /></ClentFile>");
            // The default server is not here: a proxy on a closed local port makes its fetch fail at once.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + TestServer.FreePort());
            try
            {
                Assert.Equal(new[] { "找不到更新配置" }, Start());
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            var config = XmlHelper.XmlDeserialize<global::AutoUpdate.UpdateConfig>(File.ReadAllText(ConfigPath));
            Assert.Equal(("http://update.example/cad", false), (config.ServerUrl, config.QuickLoad));
        }
    }
}
