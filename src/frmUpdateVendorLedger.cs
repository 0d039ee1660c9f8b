/*
 * Lets the user pick one server-side ledger and assign it to a set of vendors. On load it posts
 * the logged tenant's ID to fetch the ledger list, fills a name-to-ID map and the combo box, and
 * pre-fills the suggested name. On Update it turns the chosen name back into an ID and posts one
 * update per vendor, closing the form if any succeeded. Both calls build on
 * TallyHelperMethods.DataURL and GlobalConnection.gLoggedTenantID, so those must be set before the
 * form opens.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    /// <summary>
    /// Form to select TallyLedger and Update in Vendor
    /// </summary>
    public partial class frmUpdateVendorLedger : Form
    {
        /// <summary>
        /// Ledger name to ID, rebuilt by each successful fetch; a repeated name keeps the last ID
        /// seen.
        /// </summary>
        Dictionary<string, int> LedgerListKeyValue = new Dictionary<string, int>();
        /// <summary>
        /// Vendor ID to name as passed in by the caller; only the keys are sent to the server.
        /// </summary>
        Dictionary<int, string> VendorList = new Dictionary<int, string>();
        private string suggestedVendorName = string.Empty;

        public frmUpdateVendorLedger(Dictionary<int, string> recVendorList,string recSuggestedVendorName)
        {
            InitializeComponent();
            VendorList = recVendorList;
            suggestedVendorName = recSuggestedVendorName;
        }
        private async void frmUpdateVendorLedger_Load(object sender, EventArgs e)
        {
            // Fetch errors are caught inside FetchVendorLedgerListAsync, so none escape this async
            // void handler.
            await FetchVendorLedgerListAsync();
        }
        private async void btnUpdateVendor_Click(object sender, EventArgs e)
        {
            // The combo box is Simple style, so text can be typed freely; only empty text is
            // rejected here, and a name not in the map gives -1, which is then posted as the
            // ledger ID.
            if (cmbVendorLedger.Text == string.Empty)
            {
                MessageBox.Show("Please Select Any Vendor Ledger ...");
                return;
            }
            int TallyLedgerID = GlobalFunctions.GetKeyValue(LedgerListKeyValue, cmbVendorLedger.Text);

            await UpdateVendorBillTallyLedger(TallyLedgerID);
        }
        /// <summary>
        /// Posts each vendor in turn with the same ledger ID; a failed status or exception shows a
        /// message for that vendor and moves on to the next. With three vendors where only the
        /// second fails, one message appears and the form still closes.
        /// </summary>
        protected virtual async Task UpdateVendorBillTallyLedger(int TallyLedgerID)
        {
            if (VendorList == null || VendorList.Count == 0)
            {
                MessageBox.Show("No vendors selected.");
                return;
            }
            
            bool updated = false;
            using (HttpClient client = new HttpClient())
            {
                foreach (KeyValuePair<int, string> Vendor in VendorList)
                {
                    UpdateVendorForTallyRequest request = new UpdateVendorForTallyRequest()
                    {
                        VendorID = Vendor.Key,
                        TallyLedgerID = TallyLedgerID,
                        TenantID = GlobalConnection.gLoggedTenantID
                    };

                    try
                    {
                        string APIName = "/Api/UpdateTallyLedgerInVendor"; 
                        string URL = TallyHelperMethods.DataURL + APIName;

                        string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                        StringContent content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                        HttpResponseMessage response = await client.PostAsync(URL, content);

                        if (response.IsSuccessStatusCode)
                        {
                            string result = await response.Content.ReadAsStringAsync();
                            updated = true;
                        }
                        else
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
            // Closed once every vendor has been posted, when at least one update went through.
            if (updated) this.Close();
         }
        public async Task FetchVendorLedgerListAsync()
        {
            TallyLedgerResponse response = new TallyLedgerResponse();
            string APIName = "/Api/ListOfTallyLedger";
            string URL = TallyHelperMethods.DataURL + APIName;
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
                        // The earlier list and map are left as they were.
                        MessageBox.Show("Server returned error: " + httpResponse.StatusCode);
                        return;
                    }
                    string responseFromServer = await httpResponse.Content.ReadAsStringAsync();
                    response = Newtonsoft.Json.JsonConvert.DeserializeObject<TallyLedgerResponse>(responseFromServer);

                    if (response != null && response.ListOfLedgerData != null)
                     {
                        LedgerListKeyValue.Clear();
                        cmbVendorLedger.Items.Clear();

                        foreach (DataAPIModel.LedgerData ledger in response.ListOfLedgerData)
                        {
                            string key = ledger.LedgerName;
                            // A ledger without an ID maps to 0.
                            int LedgerID = ledger.TallyLedgerID??0;
                            LedgerListKeyValue[key] = LedgerID;
                            cmbVendorLedger.Items.Add(key);

                        }
                        // Set after the items are loaded; the text stays even when it matches no
                        // loaded ledger.
                        if (!string.IsNullOrWhiteSpace(suggestedVendorName))
                        {
                            cmbVendorLedger.Text = suggestedVendorName;
                        }

                    }
                    

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message + "\nError URL : " + URL);
            }

        }
        /// <summary>
        /// Closes the form without posting anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
