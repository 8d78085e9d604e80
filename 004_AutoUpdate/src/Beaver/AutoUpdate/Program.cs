/*
 * Starts the updater window. A first argument is Base64-decoded and handed to frmMain; with no
 * argument, frmMain opens without one. Further arguments are ignored.
 */
using System;
using System.Windows.Forms;
using Beaver.Core.Helper;

namespace Beaver.AutoUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点；参数为安装程序传入的 Base64 编码 "Auto@目录@主程序"
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new frmMain(Base64Helper.Base64Decode(args[0])) : new frmMain());
        }
    }
}
