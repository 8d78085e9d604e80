/*
 * Registers and unregisters the plugin DLL under the current user's per-release AutoCAD registry
 * keys. On load, the form lists the plugins and the AutoCAD releases found in HKEY_CURRENT_USER,
 * and creates a per-release folder under AppPath. The install button takes each selected release,
 * looks for the DLL under AppPath\<year>\<plugin Directory>, and writes the release's Applications
 * entry. The uninstall button deletes that entry. Release names such as "CAD 2020" and release
 * codes such as "R23.1" are converted back and forth through the two switch tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Beaver.Unfold.Install
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Taken once, when the form is created; it is the process's working directory, not
        /// necessarily the folder holding the executable, so every plugin path depends on where the
        /// installer was started from.
        /// </summary>
        public string AppPath= Directory.GetCurrentDirectory();
        public frmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A fixed, in-code catalogue; its Name doubles as the registry subkey name and the DLL
        /// file name, and Directory is the folder under each release folder.
        /// </summary>
        List<PluginInfo> GetPlugins()
        {
            return new List<PluginInfo>()
            {
                 new PluginInfo()
                {   Name = $"Beaver.Nest.Plugin.dll",
                    Description ="海狸套料",
                    Version = "V1.3.2",
                    Directory = "Nest"
                },
            };
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            listBoxBeaver.DataSource = GetPlugins();
            // DisplayName is a PluginInfo member bound by name, so renaming it breaks the list
            // text without a compile error.
            listBoxBeaver.DisplayMember = "DisplayName";
            listBoxBeaver.ValueMember = "Name";            
            List<string> autoCADVersions = GetAutoCADVersions();
            foreach (string version in autoCADVersions) {
                // Only these three releases are offered for selection, but the folder below is
                // still created for every detected release.
                if (version.Contains("2007") || version.Contains("2020") ||version.Contains("2021"))
                {
                    listBoxAutoCAD.Items.Add(version);
                }
                //确保目录存在,本目录为文件存放地址，带有版本信息
                string mainVersion=version.Substring(version.Length-4);
                // The last four characters of the release name give the year folder, e.g. "CAD
                // 2020" becomes "2020", giving AppPath\2020.
                string appDir = AppPath + "\\" + mainVersion;
                if(!Directory.Exists(appDir)) Directory.CreateDirectory(appDir);
           }
            // Preselecting the first release lets the buttons act without a click; with none
            // found, both buttons return at their first check.
            if(listBoxAutoCAD.Items.Count >0)
                listBoxAutoCAD.SelectedIndex = 0;
            else MessageBox.Show("系统中未识别已安装的CAD软件");
        }
        /// <summary>
        /// Each selected release is handled on its own; every failure shows its own message and
        /// adds one to lostcount, then one summary follows.
        /// </summary>
        private void button_load_Click(object sender, EventArgs e)
        {
            //判断cad版本
            // With no version selected, nothing happens and no message is shown.
            if (listBoxAutoCAD.SelectedItems.Count == 0) return;

            // Only the item returned by SelectedItem is installed, even though the plugin list
            // allows several selections.
            PluginInfo plugin = (PluginInfo)listBoxBeaver.SelectedItem;
            if(plugin == null) return;
            int lostcount = 0;
            string appName=plugin.Name;//Beaver 模块 
            string appDesc= plugin.Description;
            string appFolder = plugin.Directory;
            
            foreach (var item in listBoxAutoCAD.SelectedItems)
            {
                string version = item.ToString();
                // The list only holds names produced by getVersionName, so this lookup finds a
                // code for each of them.
                string cadVersionCode=getVersionCode(version);
                string versionName= version.Substring(version.Length - 4);
                // For "CAD 2021" and the shown plugin this is
                // AppPath\2021\Nest\Beaver.Nest.Plugin.dll.
                string appPath = AppPath + "\\"+ versionName+"\\"+ appFolder + "\\" + appName;
                if (File.Exists(appPath))
                {
                    // Overwrite is true, so an existing entry is replaced; 2 becomes the LOADCTRLS
                    // value.
                    bool flagLoad = CreateDemandLoadingEntries(cadVersionCode, appName, appDesc, appPath, true, 2);
                    if (!flagLoad)
                    {
                        MessageBox.Show($"{version} {appName} 加载失败");
                        lostcount = lostcount + 1;
                    }
                }
                else
                {
                    MessageBox.Show($" 未找到文件: {appPath}");
                    lostcount = lostcount + 1;
                }
            }
            if(lostcount == 0) 
                MessageBox.Show("加载成功");
            else
                MessageBox.Show($"加载结束共发现{lostcount}个问题");
        }
        private void button_unload_Click(object sender, EventArgs e)
        {
            //判断cad版本
            if (listBoxAutoCAD.SelectedItems.Count == 0) return;
            PluginInfo plugin = (PluginInfo)listBoxBeaver.SelectedItem;
            if (plugin == null) return;
            int lostcount = 0;
            string appName = plugin.Name;//Beaver 模块 
            foreach (var item in listBoxAutoCAD.SelectedItems)
            {
                string version = item.ToString();
                string cadVersionCode = getVersionCode(version);
                // A release whose entry is already absent still counts as success, because
                // RemoveDemandLoadingEntries returns true in that case.
                bool flagLoad  = RemoveDemandLoadingEntries(cadVersionCode, appName);
                if (!flagLoad)
                {
                    MessageBox.Show($"{version} {appName} 卸载失败");
                    lostcount = lostcount + 1;
                }
            }
            if (lostcount == 0)
                MessageBox.Show("卸载成功");
            else
                MessageBox.Show($"卸载结束，共发现{lostcount}个问题");
        }
        /// <summary>
        /// Matching ignores case, since the code is upper-cased first; e.g. "r24.0" gives "CAD
        /// 2021". Any code outside the table gives "", which callers treat as "not a supported
        /// release".
        /// </summary>
        static string getVersionName(string cadVersionCode)
        {
            string cadVersionName;
            switch (cadVersionCode.ToUpperInvariant())
            {
                case "R17.0": cadVersionName = "CAD 2007"; break;
                case "R17.1": cadVersionName = "CAD 2008"; break;
                case "R17.2": cadVersionName = "CAD 2009"; break;
                case "R18.0": cadVersionName = "CAD 2010"; break;
                case "R18.1": cadVersionName = "CAD 2011"; break;
                case "R18.2": cadVersionName = "CAD 2012"; break;
                case "R19.0": cadVersionName = "CAD 2013"; break;
                case "R19.1": cadVersionName = "CAD 2014"; break;
                case "R20.0": cadVersionName = "CAD 2015"; break;
                case "R20.1": cadVersionName = "CAD 2016"; break;
                case "R21.0": cadVersionName = "CAD 2017"; break;
                case "R22.0": cadVersionName = "CAD 2018"; break;
                case "R23.0": cadVersionName = "CAD 2019"; break;
                case "R23.1": cadVersionName = "CAD 2020"; break;
                case "R24.0": cadVersionName = "CAD 2021"; break;
                default: cadVersionName = ""; break;
            }
            return cadVersionName;
        }
        /// <summary>
        /// This is the exact inverse of getVersionName, but matching here is case-sensitive and
        /// needs the exact "CAD yyyy" text; anything else returns "".
        /// </summary>
        string getVersionCode(string cadVersionName)
        {
            string cadVersionCode;
            switch (cadVersionName)
            {
                case "CAD 2007": cadVersionCode = "R17.0"; break;
                case "CAD 2008": cadVersionCode = "R17.1"; break;
                case "CAD 2009": cadVersionCode = "R17.2"; break;
                case "CAD 2010": cadVersionCode = "R18.0"; break;
                case "CAD 2011": cadVersionCode = "R18.1"; break;
                case "CAD 2012": cadVersionCode = "R18.2"; break;
                case "CAD 2013": cadVersionCode = "R19.0"; break;
                case "CAD 2014": cadVersionCode = "R19.1"; break;
                case "CAD 2015": cadVersionCode = "R20.0"; break;
                case "CAD 2016": cadVersionCode = "R20.1"; break;
                case "CAD 2017": cadVersionCode = "R21.0"; break;
                case "CAD 2018": cadVersionCode = "R22.0"; break;
                case "CAD 2019": cadVersionCode = "R23.0"; break;
                case "CAD 2020": cadVersionCode = "R23.1"; break;
                case "CAD 2021": cadVersionCode = "R24.0"; break;
                default: cadVersionCode = ""; break;
            }
            return cadVersionCode;
        }
        /// <summary>
        /// A release is listed at most once, and only if its code is in the name table and it has
        /// at least one child key whose name ends in "804". If the AutoCAD key does not exist, the
        /// list comes back empty.
        /// </summary>
        static List<string> GetAutoCADVersions()
        {
            List<string> listAutoCADVersions = new List<string>();
            RegistryKey hkCu = Registry.CurrentUser; // HKEY_CURRENT_USER
            RegistryKey acadReg = hkCu.OpenSubKey(@"Software\Autodesk\AutoCAD");
            if (acadReg == null) return listAutoCADVersions;
            string[] cadVersions = acadReg.GetSubKeyNames();
            foreach(string code in cadVersions)
            {
                string name = getVersionName(code);
                if (name != "")
                {
                    RegistryKey lastReg = acadReg.OpenSubKey(code);
                    string[] lastRegNames = lastReg.GetSubKeyNames();
                    lastReg.Close();
                    foreach (string verName in lastRegNames)
                    {
                        if (verName.EndsWith("804"))
                        {
                            listAutoCADVersions.Add(name);
                            break;
                        }
                    }
                }
            }  
            acadReg.Close();
            return listAutoCADVersions;
        }

        /// <summary>
        /// 找到CAD版本-语言节点
        /// </summary>
        /// <param name="cadVersionCode"></param>
        /// <returns></returns>
        RegistryKey GetAutoCADVersionsLanguage(string cadVersionCode)
        { 
            // Stays null when no child name ends in "804"; callers take null to mean the release
            // cannot be registered.
            RegistryKey lastReg=null;
            RegistryKey hkCu = Registry.CurrentUser; // HKEY_CURRENT_USER
            RegistryKey acadReg = hkCu.OpenSubKey(@"Software\Autodesk\AutoCAD");
            // The parent key is closed right after the child is opened; the returned key stays
            // open and the caller must close it.
            RegistryKey cadReg= acadReg.OpenSubKey(cadVersionCode);
            acadReg.Close();
            string[] cadVersions = cadReg.GetSubKeyNames();
            foreach (string code in cadVersions)
            { 
                if(code.EndsWith("804"))
                {
                    lastReg = cadReg.OpenSubKey(code);
                    break;
                }
            }
            cadReg.Close();
            return lastReg;//默认返回简体中文
        }
        /// <summary>
        /// 加载模块
        /// </summary>
        /// <param name="cadVersionCode">CAD软件版本号R15.1，R17.0</param>
        /// <param name="appName">模块名称</param>
        /// <param name="appDesc">模块描述</param>
        /// <param name="appPath">模块全路径</param>
        /// <returns></returns>
        bool CreateDemandLoadingEntries(string cadVersionCode, string appName, string appDesc, string appPath, bool overwrite,int flagLOADCTRLS)
        {
            //加载模块到当前用户
            RegistryKey parentKey = Registry.CurrentUser; // HKEY_CURRENT_USER

            //查找目标节点
            RegistryKey versionKey = GetAutoCADVersionsLanguage(cadVersionCode);
            if (versionKey == null) return false;
            //去处根节点完整路径给自动创建
            string rootKeyName = versionKey.Name.Substring(Registry.CurrentUser.Name.Length+1);
            versionKey.Close();
            // CreateSubKey opens Applications for writing and creates it if it is missing, so the
            // first install for a release works too.
            RegistryKey regKey = parentKey.CreateSubKey(rootKeyName + @"\Applications");
            // With overwrite false, an existing entry is left alone and false is returned; the
            // load button always passes true.
            if (!overwrite && regKey.GetSubKeyNames().Contains(appName))
                return false;
            // The subkey is named after the DLL file name; RemoveDemandLoadingEntries must be
            // given the same name to find it.
            RegistryKey addKey = regKey.CreateSubKey(appName);
            addKey.SetValue("DESCRIPTION", appDesc, RegistryValueKind.String);
            // Registry exceptions raised here are not caught, unlike in the removal method.
            addKey.SetValue("LOADCTRLS", flagLOADCTRLS, RegistryValueKind.DWord);
            addKey.SetValue("LOADER", appPath, RegistryValueKind.String);
            addKey.SetValue("MANAGED", 1, RegistryValueKind.DWord);
            addKey.Close();
            regKey.Close();
            return true;
        }
		/// <summary>
        /// 卸载模块
        /// </summary>
        /// <param name="cadVersionCode">CAD软件版本号R15.1，R17.0</param>
        /// <param name="appName">模块名称</param>
        /// <returns></returns>
        public bool RemoveDemandLoadingEntries(string cadVersionCode, string appName)
        {
            // Any exception maps to false; this includes a missing Applications key, because
            // appKey is then null and the next call throws.
            try
            {
                RegistryKey versionKey = GetAutoCADVersionsLanguage(cadVersionCode);

                if (versionKey == null) return false;
                string rootKeyName = versionKey.Name.Substring(Registry.CurrentUser.Name.Length + 1);//去处根节点完整路径给自动创建
                versionKey.Close();
                RegistryKey appKey = Registry.CurrentUser.OpenSubKey(rootKeyName + @"\Applications", true);
                // This check only sees whether the entry exists, so DeleteSubKeyTree is not called
                // for a plugin that was never registered.
                RegistryKey regKey = appKey.OpenSubKey(appName);
                if (regKey != null)
                    appKey.DeleteSubKeyTree(appName);
                regKey?.Close();
                appKey.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
