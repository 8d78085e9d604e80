/*
 * Downloads an application's update files listed in a server manifest into a subfolder named by
 * the application type, shows progress in a grid, and can then launch the application. Load reads
 * or creates the local config and fetches the manifest, and offers to kill running processes whose
 * names contain "acad". A one-shot timer then starts a background thread that marshals straight
 * back to the UI thread to build the file lists and start one async WebClient download per file.
 * The progress and completion handlers update shared counters and lists; when the pending list
 * empties, the form either reports failures for a retry or finishes.
 */
using AutoUpdate;
using Beaver.AutoUpdate.Properties;
using Beaver.Core.From;
using Beaver.Core.Helper;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Beaver.AutoUpdate
{
    public partial class frmMain : BaseFrm
    {
        public frmMain()
        {
            InitializeComponent();


            dgvDownLoad.AllowUserToResizeRows = false;
            dgvDownLoad.AutoGenerateColumns = false;
            m_SynFileInfoList = new List<SynFileInfo>();
            l_SynFileInfoList = new List<SynFileInfo>();
        }
        #region 构造函数
        /// <summary>
        /// The argument is expected as three '@'-separated parts. For example, "x@cad@C:\app.exe"
        /// gives type "cad" and path "C:\app.exe". Any other part count leaves both empty, and a
        /// null argument is swallowed by the empty catch.
        /// </summary>
        public frmMain(string argument)
        {
            InitializeComponent();


            dgvDownLoad.AllowUserToResizeRows = false;
            dgvDownLoad.AutoGenerateColumns = false;
            m_SynFileInfoList = new List<SynFileInfo>();
            l_SynFileInfoList = new List<SynFileInfo>();
            try
            {
                string[] parts = argument.Split('@');

                if (parts.Length == 3)
                {
                    this.applicationType = parts[1];
                    this.applicationPath = parts[2];
                }
            }
            catch
            { }
        }
        #endregion


        #region 变量
        /// <summary>
        /// Reports whether the machine has any internet connection. The connection-description
        /// flags are discarded by isConnected.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        /// <summary>
        /// Count of files that finished with the expected size; it drives the "文件：n/total" label.
        /// </summary>
        int downCount = 0;
        /// <summary>
        /// Running total of bytes received across all files. Progress adds per-file deltas, and a
        /// failed file's bytes are subtracted again on completion.
        /// </summary>
        Int64 downloadSize = 0;
        /// <summary>
        /// Number of files that failed in the current run. A non-zero value turns the button into a
        /// retry and blocks StartApp from launching.
        /// </summary>
        int errorCount = 0;
        string pathConfig = string.Empty;
        /// <summary>
        /// The file from the most recent completion and progress events; they are only used inside
        /// those handlers.
        /// </summary>
        SynFileInfo DownloadCompleteFileInfo;

        SynFileInfo DownloadFileInfo;

        /// <summary>
        /// 可下载数据文件列表
        /// </summary>
        List<SynFileInfo> l_SynFileInfoList;

        /// <summary>
        /// 集合总文件
        /// </summary>
        List<SynFileInfo> m_SynFileInfoList;
        int timeCount = 0;
        UpdateConfig updateConfig;
        Beaver.Core.Model.ClentFile updateFile;

        /// <summary>
        /// 总大小
        /// </summary>
        string TotalSize = string.Empty;

        Thread updateThread;
        private string applicationPath = "";
        private string applicationType = "";
        #endregion

        #region 窗口事件

        #region 窗口启动
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The config lives next to the executable. When it is missing, a default one is
            // written so later runs find it.
            pathConfig = string.Format("{0}UpdateConfig.xml", AppDomain.CurrentDomain.BaseDirectory);

            if (File.Exists(pathConfig))
            {
                updateConfig = XmlHelper.XmlDeserialize<UpdateConfig>(File.ReadAllText(pathConfig, Encoding.UTF8));
            }
            else
            {
                updateConfig = new UpdateConfig()
                {
                    Application = applicationPath,
                    QuickLoad = false
                };
                string xmlText = XmlHelper.GetObjectToString(updateConfig);
                File.WriteAllText(pathConfig, xmlText, Encoding.UTF8);
            }
            updateConfig.Application = applicationPath;
            // Every server path below is resolved under the application-type folder, so ServerUrl
            // ends with a slash from here on.
            updateConfig.ServerUrl = updateConfig.ServerUrl + "/" + this.applicationType + "/";
            WebClient webClient = new WebClient();
            string xmlUrl = updateConfig.ServerUrl + "ClentFile.xml";//获取Server上的文件数据的URL   
            string workPath = AppDomain.CurrentDomain.BaseDirectory;
            string updatePath = workPath + applicationType;
            if (!Directory.Exists(updatePath))
            {
                Directory.CreateDirectory(updatePath);
            }
            string xmlPath = updatePath + @"\ClentFile.xml";
            // On a failed manifest download any file at xmlPath is deleted, including one left by
            // an earlier run. The missing-file branch below then reports the error and exits
            // instead of using a stale manifest.
            try { webClient.DownloadFile(xmlUrl, xmlPath); } catch (WebException) { File.Delete(xmlPath); }
            Process[] processList = Process.GetProcesses();
            for (int i = 0; i < processList.Length; i++)
            {
                // ProcessName throws InvalidOperationException for a process that has already
                // exited, so that entry is skipped.
                string processName; try { processName = processList[i].ProcessName; } catch (InvalidOperationException) { continue; }
                if (processName.Contains("acad"))
                {
                    DialogResult dr = MessageBox.Show("检测存在打开的CAD是否关闭", "关闭提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        processList[i].Kill();
                    }
                }
            }
            if (File.Exists(xmlPath))
            {
                updateFile = XmlHelper.XmlDeserialize<Beaver.Core.Model.ClentFile>(File.ReadAllText(xmlPath, Encoding.UTF8));
                cb_Start.Checked = updateConfig.QuickLoad;
                // Downloads start from the timer, so they begin only after Load has returned and
                // the message loop is running.
                timer.Start();
            }
            else
            {
                ShowError("找不到更新配置", "错误提示");
                Application.ExitThread();
                Application.Exit();
            }
        }
        #endregion
        #region 定时器事件
        /// <summary>
        /// Acts on the first tick only: it stops the timer and resets the counter, so each
        /// timer.Start (at load or on retry) launches exactly one update thread.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timeCount++;
            if (timeCount == 1)
            {
                timer.Stop();
                timeCount = 0;
                //显示数据
                if (updateThread != null)
                {
                    updateThread.Interrupt();
                    updateThread = null;
                }
                updateThread = new Thread(StartUpdate);
                updateThread.IsBackground = true;
                updateThread.Start();
            }
        }
        #endregion

        #region 开始更新
        private void StartUpdate()
        {
            // The first call comes from the background thread. It queues itself onto the UI thread
            // and returns, so the list building and WebClient setup below always run on the UI
            // thread.
            if (this.InvokeRequired)
            {
                StartUpdateHandle show = new StartUpdateHandle(StartUpdate);
                BeginInvoke(show);
                return;
            }

            AddBatchDownload();
            StartDownload();
        }
        #endregion

        #region 添加下载
        /// <summary>
        /// 添加批量下载
        /// 更新批数访问，添加文件列表
        /// </summary>
        private void AddBatchDownload()
        {
            try
            {
                dgvDownLoad.Rows.Clear();

                Int64 size = 0;
                Int64 downSize = 0;
                // Each manifest entry becomes one SynFileInfo whose DocId is its manifest index.
                // The same object goes into both lists, so progress written through one is visible
                // in the grid.
                if (updateFile.Files != null && updateFile.Files.Count > 0)
                {
                    for (int i = 0; i < updateFile.Files.Count; i++)
                    {
                        size = updateFile.Files[i].Size;
                        downSize = downSize + size;

                        SynFileInfo fileInfo = new SynFileInfo()
                        {
                            DocId = i,
                            FileSize = size,
                            Image = Resources.hourglass,
                            Size = 0,
                            SynSize = 0,
                            SynSpeed = "0%",
                            UpdateTime = updateFile.Files[i].UpdateTime,
                            FileSizeString = CommHelper.GetAutoSizeString(size, 2),
                            DocName = updateFile.Files[i].Name
                        };

                        m_SynFileInfoList.Add(fileInfo);
                        l_SynFileInfoList.Add(fileInfo);
                    }
                    pb_All.Value = 0;
                    // The bar's maximum is the manifest's total byte count. For files of 1000 and
                    // 3000 bytes it is 4000, and the handlers clamp downloadSize to it.
                    pb_All.Maximum = int.Parse(downSize.ToString());
                    lbl_SUM.Text = string.Format("文件：{0}/{1}", downCount, updateFile.Files.Count);
                    TotalSize = CommHelper.GetAutoSizeString(downSize, 2);
                    lbl_Size.Text = string.Format("大小：{0}/{1}", 0, TotalSize);

                    dgvDownLoad.DataSource = m_SynFileInfoList;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message, "错误提示");
            }
        }
        #endregion
        #region 开始下载
        /// <summary>
        /// 开始下载
        /// </summary>
        private void StartDownload()
        {
            if (isConnected())
            {
                // This caps the process-wide thread pool at four worker and four I/O threads;
                // every download is still started in the loop below.
                ThreadPool.SetMaxThreads(4, 4);
                // The loop walks a snapshot because a download that fails to start calls the
                // completion handler at once, and that handler removes the item from
                // l_SynFileInfoList.
                foreach (SynFileInfo fileInfo in l_SynFileInfoList.ToArray())
                {
                    StartDownload(fileInfo);
                }
            }
            else
            {
                ShowError("网络异常", "错误提示");
            }
        }

        private bool isConnected()
        {
            return InternetGetConnectedState(out _, 0);
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="fileInfo"></param>
        private void StartDownload(SynFileInfo fileInfo)
        {
            try
            {
                WebClient DownClient = new WebClient();
                DownClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                DownClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
                string workPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + applicationType + "\\";
                // GetFullPath resolves "..' segments, so the prefix check keeps every target
                // inside the application-type folder. For example, a DocName of "../x.dll"
                // resolves outside it and throws, and the file is counted as failed.
                string baseFullPath = Path.GetFullPath(workPath);
                string filePath = Path.GetFullPath(workPath + fileInfo.DocName.Replace("/", "\\"));
                if (!filePath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("文件路径无效：" + fileInfo.DocName);
                }
                string temppath = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(temppath)) Directory.CreateDirectory(temppath);
                // The server URL uses forward slashes, while the local path uses backslashes.
                string strUrl = this.updateConfig.ServerUrl + fileInfo.DocName.Replace("\\", "/");
                DownClient.DownloadFileAsync(new Uri(strUrl), filePath, fileInfo);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message, "错误提示");
                // A start failure is passed through the normal completion path, so the file is
                // counted as an error and the run can still end.
                client_DownloadFileCompleted(this, new AsyncCompletedEventArgs(ex, false, fileInfo));
            }
        }
        #endregion
        #region 完成下载
        private void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            DownloadCompleteFileInfo = e.UserState as SynFileInfo;
            // Success is decided only by comparing the manifest size with Size. Size is set only
            // when a progress event reports 100%, so a file with no such event counts as failed.
            // For example, a 2048-byte manifest entry succeeds only if that event reported 2048
            // total bytes.
            if (DownloadCompleteFileInfo.FileSize != DownloadCompleteFileInfo.Size)
            {
                DownloadCompleteFileInfo.Image = Resources.cross;
                DownloadCompleteFileInfo.SynSpeed = "0%";
                //如果下载失败，后回退下载数据
                downloadSize -= DownloadCompleteFileInfo.SynSize;
                errorCount = errorCount + 1;
            }
            else
            {
                DownloadCompleteFileInfo.Image = Resources.tick;
                DownloadCompleteFileInfo.SynSpeed = "100%";
                downCount = downCount + 1;
                //进度
                lbl_SUM.Text = string.Format("文件：{0}/{1}", downCount, updateFile.Files.Count);
                dgvDownLoad.Refresh();
            }


            l_SynFileInfoList.Remove(DownloadCompleteFileInfo);
            // Only the completion that empties the pending list runs the final step; earlier
            // completions just update their own row.
            if (l_SynFileInfoList.Count <= 0)
            {
                if (updateThread != null)
                {
                    updateThread.Interrupt();
                    updateThread = null;
                }
                // The final bar value is clamped because downloadSize may exceed the manifest
                // total when server sizes differ.
                pb_All.Value = ToInt(downloadSize) > pb_All.Maximum ? pb_All.Maximum : ToInt(downloadSize);
                lbl_Size.Text = string.Format("大小：{0}/{1}", CommHelper.GetAutoSizeString(downloadSize, 2), TotalSize);
                if (errorCount != 0)
                {
                    lbl_Error.Text = "文件更新失败" + errorCount.ToString() + "个，请关闭CAD后重试";
                    lbl_Error.Visible = true;
                    btn_Ok.Text = "重新更新";
                }
                else
                {
                    CompleteUpdate();
                }
                btn_Ok.Enabled = true;


            }
        }
        #endregion
        #region 下载进度
        /// <summary>
        /// WebClient raises this on the context that started the download, which here is the UI
        /// thread, so controls are updated directly.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {

            DownloadFileInfo = e.UserState as SynFileInfo;
            DownloadFileInfo.Image = Resources.hourglass_go;
            DownloadFileInfo.SynSpeed = e.ProgressPercentage.ToString() + "%";
            if (e.ProgressPercentage == 100)
                DownloadFileInfo.Size = e.TotalBytesToReceive;
            //总下载字节数
            downloadSize += ToInt(e.BytesReceived) - DownloadFileInfo.SynSize;
            DownloadFileInfo.DownSize = ToInt(e.BytesReceived) - DownloadFileInfo.SynSize;
            DownloadFileInfo.SynSize = e.BytesReceived;

            pb_All.Value = ToInt(downloadSize) > pb_All.Maximum ? pb_All.Maximum : ToInt(downloadSize);

            lbl_Size.Text = string.Format("大小：{0}/{1}", CommHelper.GetAutoSizeString(downloadSize, 2), TotalSize);

            dgvDownLoad.Refresh();
        }
        #endregion

        #region 点击事件

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // A retry resets the counters, lists and labels and restarts the timer. The whole
            // manifest, which was loaded once at startup, is then downloaded again, not just the
            // failed files.
            if (errorCount != 0)
            {
                downloadSize = 0;
                downCount = 0;
                errorCount = 0;
                btn_Ok.Text = "启动";
                btn_Ok.Enabled = false;
                lbl_Error.Visible = false;
                lbl_Size.Text = "大小:0MB/0MB";
                lbl_SUM.Text = "文件：0/0";
                dgvDownLoad.DataSource = null;
                pb_All.Value = 0;
                dgvDownLoad.Refresh();
                m_SynFileInfoList.Clear();
                l_SynFileInfoList.Clear();
                timer.Start();
            }
            else
            {
                StartApp();
            }
        }

        /// <summary>
        /// 转换为整数
        /// </summary>
        private int ToInt(object value)
        {
            try
            {
                string returns = "0";
                if (value == null) return 0;
                if (value.ToString().Trim() != "") returns = value.ToString().Trim();
                return int.Parse(returns);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region 完成更新

        /// <summary>
        /// 完成更新
        /// </summary>
        private void CompleteUpdate()
        {
            // When the box is unchecked the form stays open and the button lets the user launch.
            if (cb_Start.Checked)
            {
                //启动主程序
                StartApp();
            }
        }
        #endregion
        /// <summary>
        /// Does nothing when errors remain. Without a configured application path it asks the user
        /// to start the program manually and exits; otherwise it hands the path to
        /// CommHelper.OpenWebUrl and closes the form.
        /// </summary>
        private void StartApp()
        {
            try
            {
                if (errorCount == 0)
                {
                    if (string.IsNullOrEmpty(updateConfig.Application))
                    {
                        ShowMsg("请手动启动CAD程序", "系统提示");
                        Application.ExitThread();
                        Application.Exit();
                        return;
                    }

                    CommHelper.OpenWebUrl(updateConfig.Application);
                    Close();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message + "请手动启动CAD程序", "错误提示");
            }

        }



        #region 窗体退出
        /// <summary>
        /// Interrupts and drops the update thread if one is still referenced before the form
        /// closes.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (updateThread != null)
            {
                updateThread.Interrupt();
                updateThread = null;
            }
        }
        #endregion
        #region 委托
        /// <summary>
        /// Lets StartUpdate pass itself to BeginInvoke when called off the UI thread.
        /// </summary>
        delegate void StartUpdateHandle();

        #endregion

        #endregion
    }
}
