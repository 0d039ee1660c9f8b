/*
 * Edits the logged tenant's row of the local SQLite Setting table. Load reads the row keyed by
 * GlobalConnection.gLoggedTenantID into the controls. Save writes the controls back with an UPDATE
 * and, only when a row changed, copies the same trimmed values into the shared TallyHelperMethods
 * fields, so the in-memory settings match the stored row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace TallyZalroRen
{
    /// <summary>
    /// Shows and edits the logged tenant's row of the local Setting table, which the voucher
    /// screens read.
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            try
            {
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = "SELECT TallyUrl, TallyCompanyName, IsEducationMode, CompanyAddressLine1, CompanyAddressLine2 FROM Setting WHERE TenantID = @TenantID";
                    cmd.Parameters.AddWithValue("@TenantID", GlobalConnection.gLoggedTenantID);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first matching row is read; when the tenant has no row the
                        // controls keep their empty defaults.
                        if (reader.Read())
                        {
                            txtTallyUrl.Text = reader["TallyUrl"]?.ToString();
                            txtCompanyName.Text = reader["TallyCompanyName"]?.ToString();
                            // Save stores the flag as 1 or 0, which Convert.ToBoolean turns back
                            // into true or false.
                            chkEducationMode.Checked = Convert.ToBoolean(reader["IsEducationMode"]);
                            txtAddressLine1.Text = reader["CompanyAddressLine1"]?.ToString();
                            txtAddressLine2.Text = reader["CompanyAddressLine2"]?.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stays 0 when the command throws, so a failed write ends in the not-updated message
            // below.
            int updated = 0;
            try
            {
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    // Only an existing row is changed; with no Setting row for the tenant nothing
                    // is inserted and the affected count is 0.
                    cmd.CommandText = @"UPDATE Setting SET TallyUrl = @TallyUrl, TallyCompanyName = @TallyCompanyName, IsEducationMode = @IsEducationMode,
                                        CompanyAddressLine1 = @CompanyAddressLine1, CompanyAddressLine2 = @CompanyAddressLine2
                                        WHERE TenantID = @TenantID";
                    cmd.Parameters.AddWithValue("@TallyUrl", txtTallyUrl.Text.Trim());
                    cmd.Parameters.AddWithValue("@TallyCompanyName", txtCompanyName.Text.Trim());
                    cmd.Parameters.AddWithValue("@IsEducationMode", chkEducationMode.Checked ? 1 : 0);
                    cmd.Parameters.AddWithValue("@CompanyAddressLine1", txtAddressLine1.Text.Trim());
                    cmd.Parameters.AddWithValue("@CompanyAddressLine2", txtAddressLine2.Text.Trim());
                    cmd.Parameters.AddWithValue("@TenantID", GlobalConnection.gLoggedTenantID);
                    updated = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The error goes to the console only; the user sees the generic not-updated
                // message instead.
                Console.WriteLine("Setting update error: " + ex.Message);
            }

            if (updated > 0)
            {
                TallyHelperMethods.TallyURL = txtTallyUrl.Text.Trim();
                TallyHelperMethods.gCompanyName = txtCompanyName.Text.Trim();
                TallyHelperMethods.IsTallyEducationMode = chkEducationMode.Checked;
                // Blank address lines are dropped before joining, so "12 Main Rd" and "" give "12
                // Main Rd", while two filled lines give "Line1, Line2".
                TallyHelperMethods.gCompanyAddress = string.Join(", ", new[] { txtAddressLine1.Text.Trim(), txtAddressLine2.Text.Trim() }
                    .Where(x => !string.IsNullOrWhiteSpace(x)));
                MessageBox.Show(GlobalConnection.MsgDataUpdated);
            }
            else
            {
                MessageBox.Show(GlobalConnection.MsgDataNotUpdated);
            }
        }

        /// <summary>
        /// Closes without saving, so unsaved edits in the controls are lost.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
