/*
 * Project panel whose LoadData fetches the project list through its own NestService and binds it
 * to the drop-down by Name and Id. The host calls LoadData, and opening or closing the list is
 * reported through ComboBoxDropDownAction.
 */
using System;
using System.Windows.Forms;
using Beaver.Model.Nest;
using Beaver.Service;

namespace Beaver.Nest.Controls
{
    /// <summary>
    /// 套料：方案列表
    /// </summary>
    public partial class NestControl : UserControl
    {
        private readonly NestService nestService = new NestService();

        public NestControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 下拉框展开时以 true、收起时以 false 调用
        /// </summary>
        public Action<bool> ComboBoxDropDownAction { get; set; }

        /// <summary>
        /// 加载方案列表
        /// </summary>
        public void LoadData()
        {
            var projects = nestService.GetProjects();
            if (!projects.Success)
            {
                // On failure the earlier list stays bound and only the message changes.
                lblMessage.Text = projects.Message;
                return;
            }
            cmbProject.DataSource = projects.Data;
            cmbProject.DisplayMember = nameof(ProjectOption.Name);
            cmbProject.ValueMember = nameof(ProjectOption.Id);
            // A successful load clears any earlier error text.
            lblMessage.Text = "";
        }

        private void cmbProject_DropDown(object sender, EventArgs e)
        {
            ComboBoxDropDownAction?.Invoke(true);
        }

        private void cmbProject_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDropDownAction?.Invoke(false);
        }
    }
}
