/*
 * Base form for other windows to inherit, with DPI scaling at 96 and a centred start position. Its
 * two message helpers differ only in icon, and both block until the user presses OK.
 */
using System.Windows.Forms;

namespace Beaver.Core.From
{
    /// <summary>
    /// 窗体基类：统一的提示框
    /// </summary>
    public partial class BaseFrm : Form
    {
        public BaseFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 错误提示
        /// </summary>
        public void ShowError(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        public void ShowMsg(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
