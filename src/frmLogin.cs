using System;
using System.Windows.Forms;

namespace TallyZalroRen
{
    /// <summary>
    /// Login against the local Registration table; on success the company setting is fetched
    /// from the data service before the main window is shown.
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            string userName = txtUserName.Text.Trim();
            int tenantId = GlobalConnection.GetTenantIdByUserName(userName) ?? 0;
            if (tenantId <= 0 || !GlobalConnection.CheckLoginFromRegistration(tenantId, userName, txtPassword.Text))
            {
                MessageBox.Show("Invalid User Name or Password ...");
                return;
            }

            // Only the user name is stored at registration, so it serves as code and name.
            TallyHelperMethods.gLoggedUserCode = userName;
            TallyHelperMethods.gLoggedUserName = userName;

            btnLogin.Enabled = false;
            await GlobalConnection.GetCompanySettingForTally();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
