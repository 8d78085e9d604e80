/*
 * Account panel for logging in and picking a tenant. A login stores the returned token in the
 * shared CacheHelper, then fills the tenant list for that user. Choosing a tenant switches on the
 * server and replaces the stored token. After either step the host's ReLoadDataAction runs, and
 * opening or closing the tenant list is reported through ComboBoxDropDownAction.
 */
using System;
using System.Windows.Forms;
using Beaver.Model.Nest;
using Beaver.Service;
using Beaver.Service.Helper;

namespace Beaver.Nest.Controls
{
    /// <summary>
    /// 账户：登录与切换租户
    /// </summary>
    public partial class AccountControl : UserControl
    {
        private readonly NestService nestService = new NestService();

        public AccountControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 下拉框展开时以 true、收起时以 false 调用
        /// </summary>
        public Action<bool> ComboBoxDropDownAction { get; set; }

        /// <summary>
        /// 登录或切换租户后重新加载数据
        /// </summary>
        public Action ReLoadDataAction { get; set; }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            var login = nestService.Login(new UserLogin { UserName = txtAccount.Text, Password = txtPassword.Text });
            // A failed login only shows its message; the stored token and the tenant list stay as
            // they were.
            if (!login.Success)
            {
                lblMessage.Text = login.Message;
                return;
            }
            CacheHelper.Instance.Token = login.Data.Token;
            var tenants = nestService.GetTenants(login.Data.UserId);
            if (tenants.Success)
            {
                cmbTenant.DataSource = tenants.Data;
                cmbTenant.DisplayMember = nameof(TenantInfo.Name);
                cmbTenant.ValueMember = nameof(TenantInfo.Id);
            }
            // Login counts as done even when the tenant list fails: that message is shown instead,
            // and the reload still runs.
            lblMessage.Text = tenants.Success ? "登录成功" : tenants.Message;
            ReLoadDataAction?.Invoke();
        }

        private void cmbTenant_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on user choices, not when the list is bound. The
            // selected value is the tenant Id, cast to Guid.
            var result = nestService.SwitchTenant(new TenantSwitch { TenantId = (Guid)cmbTenant.SelectedValue });
            if (!result.Success)
            {
                lblMessage.Text = result.Message;
                return;
            }
            CacheHelper.Instance.Token = result.Data.Token;
            lblMessage.Text = "已切换到 " + cmbTenant.Text;
            ReLoadDataAction?.Invoke();
        }

        private void cmbTenant_DropDown(object sender, EventArgs e)
        {
            ComboBoxDropDownAction?.Invoke(true);
        }

        private void cmbTenant_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDropDownAction?.Invoke(false);
        }
    }
}
