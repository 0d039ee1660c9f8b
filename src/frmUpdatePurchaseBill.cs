/*
 * Lets the user pick one purchase ledger from the logged-in tenant's purchase setting in the local
 * SQLite database, then posts that ledger to the data service for each bill number given to the
 * constructor. On load, the ledger names fill the list box and a map from name to ID. Update looks
 * up the ID of the chosen name, sends one JSON POST per bill, one after another, and then closes
 * the form. The endpoint and the request body come from two virtual members, which
 * frmUpdatePurchaseReturnBill overrides so the same form updates purchase returns by debit note
 * number.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    /// <summary>
    /// Form to select a purchase ledger of the purchase setting and update it in the chosen bills.
    /// </summary>
    public partial class frmUpdatePurchaseBill : Form
    {
        /// <summary>
        /// Maps each ledger name shown in the list to its Ledger_ID, so the selected text can be
        /// turned back into the ID the service expects.
        /// </summary>
        Dictionary<string, int> LedgerListKeyValue = new Dictionary<string, int>();
        protected List<string> BillNumbers = new List<string>();
        /// <summary>
        /// Appended to TallyHelperMethods.DataURL for every post; subclasses change only this and
        /// CreateUpdateRequest.
        /// </summary>
        protected virtual string APIName => "/Api/UpdateTallyLedgerInPurchaseBill";

        public frmUpdatePurchaseBill(List<string> MRNs)
        {
            InitializeComponent();
            BillNumbers = MRNs;
        }

        /// <summary>
        /// Returns object so a subclass can send a different request type; Newtonsoft serializes
        /// the runtime type, so the subclass's own fields reach the JSON.
        /// </summary>
        protected virtual object CreateUpdateRequest(string billNumber, int TallyLedgerID)
        {
            return new UpdatePurchaseBillForTallyRequest()
            {
                MRN = billNumber,
                TallyLedgerID = TallyLedgerID,
                TenantID = GlobalConnection.gLoggedTenantID
            };
        }

        private void frmUpdatePurchaseBill_Load(object sender, EventArgs e)
        {
            try
            {
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = @"SELECT d.Ledger_ID, d.Ledger_Name FROM PurchaseSetting_Detail d
                                        JOIN PurchaseSetting p ON p.PurchaseSettingID = d.PurchaseSettingID
                                        WHERE p.TenantID = @TenantID ORDER BY d.Ledger_Name";
                    cmd.Parameters.AddWithValue("@TenantID", GlobalConnection.gLoggedTenantID);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string key = reader["Ledger_Name"].ToString();
                            // Assigning through the indexer means a repeated ledger name keeps the
                            // ID of the last row read.
                            LedgerListKeyValue[key] = Convert.ToInt32(reader["Ledger_ID"]);
                            lstPurchaseLedger.Items.Add(key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lstPurchaseLedger.SelectedItem == null)
            {
                MessageBox.Show("Please Select Any Purchase Ledger ...");
                return;
            }
            int TallyLedgerID = GlobalFunctions.GetKeyValue(LedgerListKeyValue, lstPurchaseLedger.SelectedItem.ToString());

            // Awaited before Close, so the form stays open until every bill has been posted.
            await UpdatePurchaseLedger(TallyLedgerID);
            this.Close();
        }

        private async Task UpdatePurchaseLedger(int TallyLedgerID)
        {
            // One client is reused for all bills and disposed once the loop ends.
            using (HttpClient client = new HttpClient())
            {
                foreach (string billNumber in BillNumbers)
                {
                    // The try is per bill, so a failed or rejected post shows a message and the
                    // loop goes on with the next bill.
                    try
                    {
                        string URL = TallyHelperMethods.DataURL + APIName;
                        string json = Newtonsoft.Json.JsonConvert.SerializeObject(CreateUpdateRequest(billNumber, TallyLedgerID));
                        StringContent content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                        HttpResponseMessage response = await client.PostAsync(URL, content);
                        if (!response.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Failed to update data: " + response.StatusCode);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: " + ex.Message);
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
