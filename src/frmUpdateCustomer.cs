/*
 * Reuses the vendor ledger form to attach a chosen Tally ledger to customers. The constructor
 * hands the customer list to the base form and relabels it. The overridden update posts one
 * UpdateTallyLedgerInCustomer request per customer to the data service, then closes.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    /// <summary>
    /// Form to select TallyLedger and Update in Customer: the vendor ledger form, posting to the
    /// customers instead.
    /// </summary>
    public partial class frmUpdateCustomer : frmUpdateVendorLedger
    {
        Dictionary<int, string> CustomerList = new Dictionary<int, string>();

        public frmUpdateCustomer(Dictionary<int, string> customers, string searchKeyword) : base(customers, searchKeyword)
        {
            // A separate reference to the same dictionary is kept because the override below loops
            // over it.
            CustomerList = customers;
            label1.Text = "Select Customer Ledger";
            label2.Text = "Update Customer Ledger";
        }
        protected override async Task UpdateVendorBillTallyLedger(int TallyLedgerID)
        {
            // With no customers nothing is sent and the form stays open.
            if (CustomerList == null || CustomerList.Count == 0)
            {
                MessageBox.Show("No customers selected.");
                return;
            }

            using (HttpClient client = new HttpClient())
            {
                // Requests go one after another on one HttpClient. A failed status or exception
                // for one customer shows a message and the loop moves on, so with three customers
                // and the second failing, the third is still posted.
                foreach (KeyValuePair<int, string> Customer in CustomerList)
                {
                    UpdateTallyInCustomerRequest request = new UpdateTallyInCustomerRequest()
                    {
                        CustomerID = Customer.Key,
                        TallyLedgerID = TallyLedgerID,
                        TenantID = GlobalConnection.gLoggedTenantID
                    };

                    try
                    {
                        string URL = TallyHelperMethods.DataURL + "/Api/UpdateTallyLedgerInCustomer";
                        string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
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
            // Reached after every customer has been tried, whether or not any request failed.
            this.Close();
        }
    }
}
