/*
 * Installer window that writes or removes a plugin's demand-loading entries under
 * HKEY_CURRENT_USER for AutoCAD and ZWCAD, opens the installed plugin's folder, and starts an
 * external updater. On load it shows one fixed plugin. It also lists AutoCAD and ZWCAD versions
 * found in the registry, keeping only those whose last four characters match a supported
 * CadVersion. Every button needs a selected CAD item and plugin. Items containing ZW go to the
 * ZWCAD helpers, which use the fixed zh-CN key. Other items go to the AutoCAD helpers, which first
 * find the version's subkey ending in 804 and then work under its Applications key. Plugin DLLs
 * are looked up in per-version folders below AppPath.
 */
using CCWin;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Beaver.Install
{
    public partial class frmMain : Beaver.Core.From.BaseFrm
    {
        /// <summary>
        /// Filled once in frmMain_Load; install and update use it to turn the last four characters
        /// of an AutoCAD item into a plugin folder name via ReplaceVersion.
        /// </summary>
        public List<Core.Model.SupportVersion> SupportVersions { get; set; }

        /// <summary>
        /// Process working directory at startup, which need not be the executable's folder. DLLs
        /// are expected at AppPath\&lt;folder&gt;\&lt;dll&gt;, e.g.
        /// AppPath\2007\Beaver.Cad.Plugin.dll or AppPath\zwcad\Beaver.Cad.Plugin.dll.
        /// </summary>
        public string AppPath = Directory.GetCurrentDirectory();

        /// <summary>
        /// Folder under the user's Documents (SpecialFolder.Personal) whose files are deleted on
        /// uninstall; the trailing backslash is part of the value.
        /// </summary>
        public string AppPathMenu = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\HaiLiMenus\\";

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns exactly one hard-coded plugin, so listBoxBeaver always has a single item; its
        /// Version is "V" plus the FileVersion of the DLL in the 2007 folder.
        /// </summary>
        private List<PluginInfo> GetPlugins()
        {
            return new List<PluginInfo>() 
            {
                new PluginInfo ( ) 
                {
                    Name = "Beaver.Cad.Plugin.dll", Description = "海狸插件",Version =  "V"+GetVersion()
                }
            };
        }
        /// <summary>
        /// If the DLL in AppPath\2007 is missing, GetVersionInfo throws FileNotFoundException and
        /// the literal version in the catch block is used instead.
        /// </summary>
        private string GetVersion()
        {
            string version = string.Empty;
            try
            {
                string filePath = AppPath + "\\2007\\Beaver.Cad.Plugin.dll";

                FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
                if (fileVersionInfo != null)
                {
                    version = fileVersionInfo.FileVersion;
                }
            }
            catch
            {
                version = "4.8.2.0";
            }
            return version;
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            listBoxBeaver.DataSource = GetPlugins();
            // The list shows DisplayName (Description-Version), while ValueMember keeps the DLL
            // Name; the handlers still cast SelectedItem back to PluginInfo.
            listBoxBeaver.DisplayMember = "DisplayName";
            listBoxBeaver.ValueMember = "Name";

            SupportVersions = Core.Helper.CommHelper.GetSupportVersions();
            List<string> cadList = GetCADVersions();
            foreach (string version in cadList)
            {
                // Relies on names ending in a four-character version: a ZWCAD item "ZW  24.0"
                // yields "24.0", which must appear among the CadVersion values to be listed.
                string cadVersion= version.Substring(version.Length - 4);
                if (SupportVersions.Select(t=>t.CadVersion).Contains(cadVersion) )
                {
                    listBoxAutoCAD.Items.Add(version);
                }
            }

            // With no CAD found an error is shown, but the form stays open; every button then
            // returns at once because nothing is selected.
            if (listBoxAutoCAD.Items.Count > 0) listBoxAutoCAD.SelectedIndex = 0;
            else ShowError("系统中未识别已安装的CAD软件", "错误提示");
        }

        private void button_load_Click(object sender, EventArgs e)
        {
            // A CAD selection and a plugin are both required, otherwise the click does nothing.
            if (listBoxAutoCAD.SelectedItems.Count == 0) return;

            PluginInfo plugin = (PluginInfo)listBoxBeaver.SelectedItem;
            if (plugin == null) return;

            // Each failure has already shown its own error; the count only drives the summary
            // message at the end.
            int failCount = 0;
            string regName = plugin.Name;
            string desc = plugin.Description;
            
            foreach (object obj in listBoxAutoCAD.SelectedItems)
            {
                string cadName = obj.ToString();
                if (cadName.Contains("ZW"))
                {
                    // "ZW  24.0" becomes "24.0", the ZWCAD registry version key. The DLL is always
                    // taken from AppPath\zwcad, whatever the ZWCAD version.
                    string cadVersionCode = cadName.Replace("ZW","").Trim();
                    string filePath = AppPath + "\\zwcad\\" + regName;
                    if (File.Exists(filePath))
                    {
                        //HKEY_CURRENT_USER\Software\ZWSOFT\ZWCAD\24.0\zh-CN  
                        if (!CreateZWDemandLoadingEntries(cadVersionCode, plugin.SubKey, desc, filePath,true,15))
                        {
                            ShowError(cadName+" " + plugin.SubKey + " 加载失败", "错误提示");
                            failCount++;
                        }
                    }
                    else
                    {
                        ShowError("选择对应版本，然后点击在线更新", "错误提示");
                        failCount++;
                    }
                    // Skips the AutoCAD path below for this item.
                    continue;
                }
                // The result is used as the version subkey name under Software\Autodesk\AutoCAD by
                // the demand-loading helpers.
                string acadVersionCode =  Core.Helper.CommHelper.GetVersionCode(cadName);
                string cadVersion = cadName.Substring(cadName.Length - 4);

                // The folder defaults to the item's last four characters and is replaced by
                // ReplaceVersion when a supported entry has that CadVersion, e.g. CadVersion X
                // with ReplaceVersion Y reads AppPath\Y\<dll>.
                Core.Model.SupportVersion supportVersion =SupportVersions.FirstOrDefault(t=>t.CadVersion==cadVersion);
                if (supportVersion !=null)
                {
                    cadVersion = supportVersion.ReplaceVersion;
                }

                string path = AppPath + "\\" + cadVersion + "\\" + regName;
                if (File.Exists(path))
                {
                    // Removes any entry named after the DLL before writing the SubKey entry, so
                    // only the SubKey-named entry remains after install.
                    this.RemoveDemandLoadingEntries(acadVersionCode, "Beaver.Cad.Plugin.dll");

                    // With overwrite true an existing entry is rewritten, so false here only means
                    // no language subkey ending in 804 was found for that version.
                    if (!this.CreateDemandLoadingEntries(acadVersionCode, plugin.SubKey, desc, path, true, 2))
                    {
                        ShowError(cadName+" " + regName + " 加载失败", "错误提示");
                        failCount++;
                    }
                }
                else
                {
                    ShowError("选择对应版本，然后点击在线更新", "错误提示");
                    failCount++;
                }
            }

            // One summary message follows the per-item errors.
            if (failCount == 0) ShowMsg("加载成功", "海狸提示");
            else ShowError("加载结束共发现"+ failCount.ToString() + "个问题", "错误提示");
        }

        private void button_unload_Click(object sender, EventArgs e)
        {
            if (listBoxAutoCAD.SelectedItems.Count == 0) return;

            PluginInfo plugin = (PluginInfo)listBoxBeaver.SelectedItem;
            if (plugin == null) return;


            //删除海狸菜单配置文件
            if (Directory.Exists(AppPathMenu))
            {
                // Runs before the registry work and regardless of which CAD is selected; only
                // files directly in the folder are deleted, since File.Exists is false for
                // subfolders.
                string[] list = Directory.GetFileSystemEntries(AppPathMenu);

                for (int i = 0; i < list.Length; i++)
                {
                    string path = list[i];
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }

            // A success message is shown for each selected CAD item.
            foreach (object obj in listBoxAutoCAD.SelectedItems)
            {
                string cadName = obj.ToString();
                if (cadName.Contains("ZW"))
                {
                    string cadVersionCode = cadName.Replace("ZW", "").Trim();
                    this.RemoveZWDemandLoadingEntries(cadVersionCode, plugin.SubKey);
                    ShowMsg("卸载成功", "海狸提示");
                }
                else
                {
                    // Both the DLL-named entry and the SubKey entry are removed, so either naming
                    // is cleared; a missing entry counts as success in RemoveDemandLoadingEntries.
                    string cadVersionCode = Core.Helper.CommHelper.GetVersionCode(cadName);

                    //兼容所有CAD平台
                    this.RemoveDemandLoadingEntries(cadVersionCode, "Beaver.Cad.Plugin.dll");
                    //兼容新版，每个CAD平台一套程序
                    this.RemoveDemandLoadingEntries(cadVersionCode, plugin.SubKey);
                    ShowMsg("卸载成功", "海狸提示");
                }
            }

        }

        /// <summary>
        /// Reads HKEY_CURRENT_USER only. An AutoCAD version key is listed if any of its subkeys
        /// ends with 804, and every ZWCAD version key is listed as "ZW  " plus the key; the two
        /// spaces are removed later by Trim.
        /// </summary>
        private static List<string> GetCADVersions()
        {
            List<string> result = new List<string>();
            RegistryKey reg = Registry.CurrentUser;
            RegistryKey opsAc = reg.OpenSubKey(@"Software\Autodesk\AutoCAD");

            if (opsAc != null)
            {
                string[] verKeys = opsAc.GetSubKeyNames();
                foreach (string verKey in verKeys)
                {
                    string cadName = "CAD " + Core.Helper.CommHelper.GetVersionName(verKey);

                    if (cadName != "")
                    {
                        RegistryKey opsVer = opsAc.OpenSubKey(verKey);

                        string[] lanKeys = opsVer.GetSubKeyNames();
                        opsVer.Close();

                        foreach (string lanKey in lanKeys)
                        {
                            // The break keeps one entry per AutoCAD version even when several
                            // subkeys match.
                            if (lanKey.EndsWith("804"))
                            {
                                result.Add(cadName);
                                break;
                            }
                        }
                    }
                }
                opsAc.Close();
            }

            RegistryKey opsZWAc = reg.OpenSubKey(@"Software\ZWSOFT\ZWCAD");
            if (opsZWAc != null)
            {
                string[] verKeys = opsZWAc.GetSubKeyNames();

                foreach (string verKey in verKeys)
                {
                    string cadName = "ZW  " + verKey;
                    result.Add(cadName);
                }
                opsZWAc.Close();
            }
            return result;
        }

        #region 兼容所有CAD版本
        /// <summary>
        /// 创建需求定位注册表项
        /// </summary>
        /// <param name="versionCode">CAD版本号</param>
        /// <param name="subKey">注册表项名称，通常与应用程序名称感觉 </param>
        /// <param name="appDesc">程序描述</param>
        /// <param name="appPath">程序路径</param>
        /// <returns>true为注册表项创建成功，false为注册表项已存在</returns>
        private bool CreateZWDemandLoadingEntries(string versionCode, string subKey, string appDesc, string appPath, bool overwrite,int flagLOADCTRLS)
        {
            // CreateSubKey creates any missing key along the path, so this also works when the
            // version's zh-CN key did not exist yet. It writes DESCRIPTION, LOADCTRLS, LOADER (the
            // DLL path) and MANAGED=1 under Applications\<subKey>.
            string regPath = @"Software\ZWSOFT\ZWCAD\" + versionCode + "\\zh-CN";
            RegistryKey reg= Registry.CurrentUser;
            RegistryKey opsApp = reg.CreateSubKey(regPath + "\\Applications");
            if (!overwrite && opsApp.GetSubKeyNames().Contains(subKey))
                return false;

            RegistryKey opsPlane = opsApp.CreateSubKey(subKey);
            opsPlane.SetValue("DESCRIPTION", appDesc, RegistryValueKind.String);
            opsPlane.SetValue("LOADCTRLS", flagLOADCTRLS, RegistryValueKind.DWord);
            opsPlane.SetValue("LOADER", appPath, RegistryValueKind.String);
            opsPlane.SetValue("MANAGED", 1, RegistryValueKind.DWord);
            opsPlane.Close();
            opsApp.Close();
            return true;
        }

        /// <summary>
        /// Deletes the subKey tree under the ZWCAD Applications key. A missing Applications key or
        /// subKey still returns true; only an exception yields false.
        /// </summary>
        public bool RemoveZWDemandLoadingEntries(string versionCode, string subKey)
        {
            try
            {
                string regPath = @"Software\ZWSOFT\ZWCAD\" + versionCode + "\\zh-CN";
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey opsApp = reg.OpenSubKey(regPath + "\\Applications", true); // 获取制定regPath路径下的的子项
                if (opsApp != null)
                {
                    RegistryKey opsPlane = opsApp.OpenSubKey(subKey); // 获取指定的注册表项
                    if (opsPlane != null)
                        opsApp.DeleteSubKeyTree(subKey);   // 删除子键
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the subKey open for the caller to read LOADER from, or null when either key is
        /// missing or opening throws.
        /// </summary>
        public RegistryKey GetZWDemandLoadingEntries(string versionCode, string subKey)
        {
            try
            {
                string regPath = @"Software\ZWSOFT\ZWCAD\" + versionCode + "\\zh-CN";
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey opsApp = reg.OpenSubKey(regPath + "\\Applications", true); // 获取制定regPath路径下的的子项
                if (opsApp != null)
                {
                    return opsApp.OpenSubKey(subKey); // 获取指定的注册表项
                }
            }
            catch
            {
                return null;
            }
            return  null;
        }
        #endregion

        #region  CAD平台检索语言版本

        /// <summary>
        /// Returns the version's first subkey ending in 804, opened read-only, or null when no
        /// subkey matches or the AutoCAD key is absent.
        /// </summary>
        private RegistryKey GetAutoCADVersionsLanguage(string cadVersionCode)
        {
            //默认返回中文
            RegistryKey result = null;
            RegistryKey reg = Registry.CurrentUser;
            RegistryKey opsAc = reg.OpenSubKey(@"Software\Autodesk\AutoCAD");

            if (opsAc != null)
            {
                RegistryKey opsVer = opsAc.OpenSubKey(cadVersionCode);

                string[] lanKeys = opsVer.GetSubKeyNames();
                foreach (string lanKey in lanKeys)
                {
                    if (lanKey.EndsWith("804"))
                    {
                        result = opsVer.OpenSubKey(lanKey);
                        break;
                    }
                }
                opsVer.Close();
                opsAc.Close();
            }
            return result;
        }

        /// <summary>
        /// AutoCAD需求定位
        /// </summary>
        /// <param name="cadVersionCode">AutoCAD主版本号(AutoCAD 2010:18.0 AutoCAD 2008:17.0)</param>
        /// <param name="subKey">注册表项名称，通常与应用程序名称感觉 </param>
        /// <param name="appDesc">程序描述</param>
        /// <param name="appPath">程序路径</param>
        /// <returns>true为注册表项创建成功，false为注册表项已存在</returns>
        private bool CreateDemandLoadingEntries(string cadVersionCode, string subKey, string appDesc, string appPath, bool overwrite, int flagLOADCTRLS)
        {
            RegistryKey ops = GetAutoCADVersionsLanguage(cadVersionCode);   // 获取指定CAD平台的检索语言
            // No language subkey ending in 804 means nothing is written.
            if (ops == null) return false;

            // ops.Name is the full path, e.g. "HKEY_CURRENT_USER\Software\Autodesk\AutoCAD\V\L".
            // Cutting the 17-character root name plus one backslash leaves
            // "Software\Autodesk\AutoCAD\V\L", which is relative to Registry.CurrentUser.
            string name = ops.Name.Substring(Registry.CurrentUser.Name.Length + 1);
            ops.Close();
            RegistryKey reg = Registry.CurrentUser;
            RegistryKey opsApp = reg.CreateSubKey(name + "\\Applications");    // 创建或获取指定路径下的子项
            if (!overwrite && opsApp.GetSubKeyNames().Contains(subKey))
                return false;

            RegistryKey opsPlane = opsApp.CreateSubKey(subKey);                     // 创建或打开指定的子项
            opsPlane.SetValue("DESCRIPTION", appDesc, RegistryValueKind.String);      // 描述
            opsPlane.SetValue("LOADCTRLS", flagLOADCTRLS, RegistryValueKind.DWord);
            opsPlane.SetValue("LOADER", appPath, RegistryValueKind.String);           // DLL路径
            opsPlane.SetValue("MANAGED", 1, RegistryValueKind.DWord);                 // 是否托管
            opsPlane.Close();
            opsApp.Close();
            return true;
        }


        /// <summary>
        /// The language key is reopened writable through its relative path because
        /// GetAutoCADVersionsLanguage returns it read-only. An absent Applications key or subKey
        /// still returns true.
        /// </summary>
        public bool RemoveDemandLoadingEntries(string cadVersionCode, string subKey)
        {
            try
            {
                RegistryKey ops = GetAutoCADVersionsLanguage(cadVersionCode);   // 获取指定CAD平台的检索语言
                if (ops == null) return false;

                string name = ops.Name.Substring(Registry.CurrentUser.Name.Length + 1);
                ops.Close();
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey opsApp = reg.OpenSubKey(name + "\\Applications", true); // 获取制定name路径下的的子项

                if (opsApp != null)
                {
                    RegistryKey opsPlane = opsApp.OpenSubKey(subKey); // 获取指定的注册表项
                    if (opsPlane != null)
                        opsApp.DeleteSubKeyTree(subKey);   // 删除子键
                    opsPlane?.Close();
                    opsApp.Close();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same lookup as RemoveDemandLoadingEntries, but it returns the subKey open for reading
        /// LOADER, or null.
        /// </summary>
        public RegistryKey GetCadDemandLoadingEntries(string cadVersionCode, string subKey)
        {
            try
            {
                RegistryKey ops = GetAutoCADVersionsLanguage(cadVersionCode);   // 获取指定CAD平台的检索语言
                if (ops == null) return null;

                string name = ops.Name.Substring(Registry.CurrentUser.Name.Length + 1);
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey opsApp = reg.OpenSubKey(name + "\\Applications", true); // 获取制定name路径下的的子项

                if (opsApp != null)
                {
                    return opsApp.OpenSubKey(subKey); // 获取指定的注册表项
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Starts Beaver.AutoUpdate.exe from the executing assembly's folder, not from AppPath;
        /// nothing happens if that file is absent.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (listBoxAutoCAD.SelectedItems.Count == 0) return;

            PluginInfo plugin = (PluginInfo)listBoxBeaver.SelectedItem;
            if (plugin == null) return;

            // SelectedItem is the first selected entry, so only one CAD version is updated even
            // with several selected.
            string cadName = this.listBoxAutoCAD.SelectedItem.ToString();

            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string path = Path.Combine(filePath, "Beaver.AutoUpdate.exe");
            if (File.Exists(path))
            {
                string para = " ";
                // The folder is zwcad for ZW items, ReplaceVersion for a supported AutoCAD entry,
                // and 2007 otherwise.
                string cadFolder = "2007";
                string cadVersion = cadName.Substring(cadName.Length - 4);

                if (cadName.Contains("ZW"))
                {
                    cadFolder = "zwcad";
                }
                else
                {
                    Core.Model.SupportVersion supportVersion = SupportVersions.FirstOrDefault(t => t.CadVersion == cadVersion);
                    if (supportVersion != null)
                    {
                        cadFolder = supportVersion.ReplaceVersion;
                    }
                }

                // For folder 2007 the text "Auto@2007@ " (with para's trailing space) is
                // Base64-encoded and passed as the updater's only argument.
                para = Core.Helper.Base64Helper.Base64Encode("Auto@" + cadFolder + "@" + para);

                Process.Start(path, para);
            }
        }

        /// <summary>
        /// Uses the first selected CAD item and reads LOADER from its installed entry. If the entry
        /// exists but has no LOADER value, no message is shown.
        /// </summary>
        private void btnDirectory_Click(object sender, EventArgs e)
        {
            if (listBoxAutoCAD.SelectedItems.Count == 0) return;

            PluginInfo plugin = (PluginInfo)listBoxBeaver.SelectedItem ;
            if (plugin == null) return;

            string cadName = this.listBoxAutoCAD.SelectedItem.ToString();

            if (cadName.Contains("ZW"))
            {
                string cadVersionCode = cadName.Replace("ZW", "").Trim();
                //HKEY_CURRENT_USER\Software\ZWSOFT\ZWCAD\24.0\zh-CN  
                RegistryKey registry = GetZWDemandLoadingEntries(cadVersionCode, plugin.SubKey);

                if (registry != null)
                {
                    object loader = registry.GetValue("LOADER");
                    if (loader != null)
                    {
                        string directory = Path.GetDirectoryName((string)loader);

                        if (Directory.Exists(directory))
                        {
                            // The directory is quoted so that paths containing spaces open as one
                            // argument.
                            Process.Start("explorer.exe", "\"" + directory + "\"");
                        }
                        else
                        {
                            ShowError("插件目录已删除", "错误提示");
                        }
                    }
                }
                else
                {
                    ShowMsg("插件未安装", "海狸提示");
                }
            }
            else
            {
                // AutoCAD items resolve their entry through the 804 language subkey, the same way
                // install does.
                string cadVersionCode = Core.Helper.CommHelper.GetVersionCode(cadName);

                RegistryKey registry = GetCadDemandLoadingEntries(cadVersionCode, plugin.SubKey);

                if (registry != null)
                {
                    object loader = registry.GetValue("LOADER");
                    if (loader != null)
                    {
                        string directory = Path.GetDirectoryName((string)loader);

                        if (Directory.Exists(directory))
                        {
                            Process.Start("explorer.exe", "\"" + directory + "\"");
                        }
                        else
                        {
                            ShowError("插件目录已删除", "错误提示");
                        }
                    }
                }
                else
                {
                    ShowMsg("插件未安装", "海狸提示");
                }
            }

        }
    }

    /// <summary>
    /// SubKey defaults to the Applications subkey name used for install, uninstall and lookup. Name
    /// is the DLL file looked up in each version folder.
    /// </summary>
    public class PluginInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string SubKey { get; set; } = "PELVILIA.Plugin";
        public string Version { get; set; }
        public string DisplayName => Description+"-"+Version;
    }
}
