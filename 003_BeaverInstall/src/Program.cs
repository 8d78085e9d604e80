/*
 * Shows the install window only when the executable path lies outside \AppData\Local\Temp and at
 * least one folder below a drive root. For example, C:\setup.exe splits into two parts and gets a
 * warning, while C:\Beaver\setup.exe splits into three and proceeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Beaver.Install
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string fileName = Application.ExecutablePath;

            if (fileName.Replace('/', '\\').Contains("\\AppData\\Local\\Temp"))
            {
                MessageBox.Show("不能在压缩包中运行安装程序\r\n①解压文件到文件夹下\r\n②运行安装程序", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (fileName.Split('\\', '/').Length < 3)
            {
                MessageBox.Show("不能在根目录中运行安装程序\r\n①创建文件夹\r\n②解压文件到文件夹下", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Application.Run(new frmMain());
            }

        }
    }
}
