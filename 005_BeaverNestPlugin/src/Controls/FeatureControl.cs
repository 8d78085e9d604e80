/*
 * Empty 200 by 480 panel with no controls or behavior of its own.
 */
using System.Windows.Forms;

namespace Beaver.Nest.Controls
{
    /// <summary>
    /// 工具
    /// </summary>
    public partial class FeatureControl : UserControl
    {
        public FeatureControl()
        {
            InitializeComponent();
        }
    }
}
