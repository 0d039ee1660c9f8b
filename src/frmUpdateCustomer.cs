using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    /// <summary>
    /// Form to select TallyLedger and Update in Customer
    /// </summary>
    public partial class frmUpdateCustomer : Form
    {
        Dictionary<string, int> LedgerListKeyValue = new Dictionary<string, int>();
        Dictionary<int, string> CustomerList = new Dictionary<int, string>();
        private string searchKeyword = string.Empty;

        public frmUpdateCustomer(Dictionary<int, string> customers, string searchKeyword)
        {
            InitializeComponent();
            CustomerList = customers;
            this.searchKeyword = searchKeyword;
        }
        private async void frmUpdateCustomer_Load(object sender, EventArgs e)
        {
            await FetchCustomerLedgerListAsync();
        }
        private async void btnUpdateCustomer_Click(object sender, EventArgs e)
        {
            if (cmbCustomerLedger.Text == string.Empty)
            {
                MessageBox.Show("Please Select Any Customer Ledger ...");
                return;
            }
            int TallyLedgerID = GlobalFunctions.GetKeyValue(LedgerListKeyValue, cmbCustomerLedger.Text);

            await UpdateCustomerTallyLedger(TallyLedgerID);
        }
        private async Task UpdateCustomerTallyLedger(int TallyLedgerID)
        {
            if (CustomerList == null || CustomerList.Count == 0)
            {
                MessageBox.Show("No customers selected.");
                return;
            }

            using (HttpClient client = new HttpClient())
            {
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
            this.Close();
        }
        public async Task FetchCustomerLedgerListAsync()
        {
            string URL = TallyHelperMethods.DataURL + "/Api/ListOfTallyLedger";
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    TallyLedgerRequest request = new TallyLedgerRequest()
                    {
                        TenantID = GlobalConnection.gLoggedTenantID
                    };

                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                    var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                    HttpResponseMessage httpResponse = await client.PostAsync(URL, content);
                    if (!httpResponse.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Server returned error: " + httpResponse.StatusCode);
                        return;
                    }
                    string responseFromServer = await httpResponse.Content.ReadAsStringAsync();
                    TallyLedgerResponse response = Newtonsoft.Json.JsonConvert.DeserializeObject<TallyLedgerResponse>(responseFromServer);

                    if (response != null && response.ListOfLedgerData != null)
                    {
                        LedgerListKeyValue.Clear();
                        cmbCustomerLedger.Items.Clear();

                        foreach (LedgerData ledger in response.ListOfLedgerData)
                        {
                            LedgerListKeyValue[ledger.LedgerName] = ledger.TallyLedgerID ?? 0;
                            cmbCustomerLedger.Items.Add(ledger.LedgerName);
                        }
                        if (!string.IsNullOrWhiteSpace(searchKeyword))
                        {
                            cmbCustomerLedger.Text = searchKeyword;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message + "\nError URL : " + URL);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
