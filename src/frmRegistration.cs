/*
 * Registers a tenant's utility user on first run. The input is checked locally, posted as JSON to
 * the data service's ValidateTallyUser endpoint, and only an accepted reply leads to the
 * credentials being stored through GlobalConnection.SaveRegistrationToLocalDb. The dialog ends
 * with OK only when the service accepts the user and the local save returns true.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    /// <summary>
    /// First-run registration: the tenant's utility user is checked by the data service and then
    /// kept in the local Registration table.
    /// </summary>
    public partial class frmRegistration : Form
    {
        public frmRegistration()
        {
            InitializeComponent();
        }

        private async void btnRegister_Click(object sender, EventArgs e)
        {
            // The tenant ID and user name are trimmed for this check but the password is not, so a
            // password of only spaces passes and is sent as typed.
            if (txtTenantID.Text.Trim() == string.Empty || txtUserName.Text.Trim() == string.Empty || txtPassword.Text == string.Empty)
            {
                MessageBox.Show("Please Enter Tenant ID, User Name and Password ...");
                return;
            }
            // Trimming first lets " 12 " parse to 12, while "12a" or a number beyond the int range
            // stops here.
            if (!int.TryParse(txtTenantID.Text.Trim(), out int tenantId))
            {
                MessageBox.Show("Tenant ID must be a number ...");
                return;
            }

            ValidateTallyUserRequest request = new ValidateTallyUserRequest()
            {
                TenantID = tenantId,
                TallyUtilityUserName = txtUserName.Text.Trim(),
                TallyUtilityPassword = txtPassword.Text
            };
            string URL = TallyHelperMethods.DataURL + "/Api/ValidateTallyUser";
            // Disabled during the request so a second click cannot post twice; the finally block
            // turns it back on whatever the outcome.
            btnRegister.Enabled = false;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string json = JsonConvert.SerializeObject(request);
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");
                    HttpResponseMessage httpResponse = await client.PostAsync(URL, content);
                    string responseFromServer = await httpResponse.Content.ReadAsStringAsync();
                    // The body is parsed whatever the status code, so an error reply carrying a
                    // JSON Message shows that text, and a body parsing to null shows the status
                    // code.
                    ValidateTallyUserResponse response = JsonConvert.DeserializeObject<ValidateTallyUserResponse>(responseFromServer);

                    if (response != null && response.Success)
                    {
                        // When the local save returns false the dialog simply stays open.
                        if (GlobalConnection.SaveRegistrationToLocalDb(tenantId, request.TallyUtilityUserName, request.TallyUtilityPassword))
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(response?.Message ?? ("Server returned error: " + httpResponse.StatusCode));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message + "\nError URL : " + URL);
            }
            finally
            {
                btnRegister.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
