/*
 * Lists sale-return credit notes fetched from a web service for a date range and posts one chosen
 * note as an XML voucher to the accounting package at a locally configured URL. On load, the
 * grid's columns are built and the two date pickers are set to the current financial year; Search
 * posts those dates with GlobalConnection.gLoggedTenantID and binds the returned list to the grid.
 * Create Voucher takes exactly one selected row, reads its fields through the grid's property
 * accessor and checks the local Setting and Sale_Ledger tables. It then posts the voucher and,
 * when the reply reports one created voucher, sends the returned voucher id back to the web
 * service and rebinds the grid. Update Customer Ledger opens frmUpdateCustomer for the selected
 * row and reloads the grid when that dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using TallyDataExchange;
using Syncfusion.WinForms.DataGrid;
using Microsoft.Data.Sqlite;
using System.Xml.Linq;
using static TallyZalroRen.DataAPIModel;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.Controls;

namespace TallyZalroRen
{
    public partial class frmSearchSaleReturnBillVoucher : Form
    {
        /// <summary>
        /// The grid, buttons and pickers are created and their events, including Load, are attached
        /// by InitializeComponent, so it must run before any handler can fire.
        /// </summary>
        public frmSearchSaleReturnBillVoucher()
        {
            InitializeComponent();
        }
        private void frmSearchSaleReturnBillVoucher_Load(object sender, EventArgs e)
        {
            // Columns are built before anything is bound, because AutoGenerateColumns is off and a
            // list bound to a grid with no columns would show nothing.
            SettingOfLedgerDataGridDataColumns();
            SetFinancialYearDatesAndSearch();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadSaleBillsReturnBetweenDates(false);
        }
        private void SetFinancialYearDatesAndSearch()
        {
            // Replaces the designer's fixed default dates with the bounds returned by
            // SetFinancialDate.GetCurrentFinancialYearDates; no request is sent here.
            var (startDate, endDate) = SetFinancialDate.GetCurrentFinancialYearDates();
            sfDateTimeFrom.Value = startDate;
            sfDateTimeTo.Value = endDate;
        }
        /// <summary>
        /// async void, so callers such as Search and the voucher update continue at once and this
        /// method reports every error through its own message boxes. refresh == false (Search)
        /// binds the list only when Success is true and otherwise shows "No data received."; true
        /// or null skips that check and binds SaleBillReturnList as received.
        /// </summary>
        private async void LoadSaleBillsReturnBetweenDates(bool? refresh)
        {
            var data = new DataAPIModel.SaleBillsReturnForTallyRequest
            {
                DateFrom = Convert.ToDateTime(sfDateTimeFrom.Value),
                DateTill = Convert.ToDateTime(sfDateTimeTo.Value),
                TenantID = GlobalConnection.gLoggedTenantID,
            };
            // The body sent is this anonymous object, not data: the dates go out as
            // current-culture short-date strings, so 1 April 2024 is written in whatever day/month
            // order the PC's culture uses.
            var request = new
            {
                DateFrom = data.DateFrom.ToShortDateString(),
                DateTill = data.DateTill.ToShortDateString(),
                data.TenantID
            };
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    string APIName = "/Api/ReturnedSaleBillsForTally";
                    string URL = TallyHelperMethods.DataURL + APIName;
                    // The request is serialized with System.Text.Json while the reply is read with
                    // Newtonsoft; property names come from the anonymous type (DateFrom, DateTill,
                    // TenantID).
                    var json = System.Text.Json.JsonSerializer.Serialize(request);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await client.PostAsync(URL, content);
                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        //Send to model
                        var SaleResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<DataAPIModel.SaleBillReturnFilterResponse>(result);
                        // A non-success HTTP status never gets here; it is reported below with the
                        // status code and the grid keeps its previous data.
                        if (refresh == false)
                        {
                            if (SaleResponse.Success)
                            {
                                sfSaleLedgerdataGrid.DataSource = SaleResponse.SaleBillReturnList;
                            }
                            else
                            {
                                MessageBox.Show("No data received.");
                            }
                        }
                        else
                        {
                            sfSaleLedgerdataGrid.DataSource = SaleResponse.SaleBillReturnList;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Failed to fetch data: " + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }

        public void SettingOfLedgerDataGridDataColumns()
        {
            // Clearing first means a second call rebuilds the column set instead of appending
            // duplicates.
            sfSaleLedgerdataGrid.AutoGenerateColumns = false;
            sfSaleLedgerdataGrid.Columns.Clear();


            // Column widths are percentages of the form width at load time. On a 1000-pixel form,
            // extraSmall is 40, small is 60, medium is 80, large is 100 and extraLarge is 120. The
            // widths do not follow later resizes.
            int gridWidth = this.Width;
            int extraSmall = gridWidth * 4 / 100;
            int small = gridWidth * 6 / 100;
            int medium = gridWidth * 8 / 100;
            int large = gridWidth * 10 / 100;
            int extraLarge = gridWidth * 12 / 100;

            // The selector column drives row selection through its check box and header check box;
            // its 14-unit box is scaled by DpiAware.LogicalToDeviceUnits so it stays the same
            // visual size at higher DPI.
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridCheckBoxSelectorColumn
            {
                MappingName = "Selected",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = extraSmall,
                CheckBoxSize = new Size((int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14f), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14f)),
            });

            // Columns with Width = 0 (this id, SalesLedgerName and CustomerID) take no visible
            // room, yet the click handlers below read those values from the row object through the
            // grid's property access provider.
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "SaleBillReturnID", HeaderText = "Sale Bill Return ID", Width = 0 });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "CreditNoteNumber", HeaderText = "Credit Note Number", Width = large });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "ReturnDate", HeaderText = "Return Date", Width = medium });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "SalesLedgerName", HeaderText = "Sales Ledger", Width = 0 });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "CustomerLedgerName", HeaderText = "Customer Ledger", Width = large });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "CustomerName", HeaderText = "Customer Name", Width = large });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "CustomerID", HeaderText = "Customer ID", Width = 0 });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "TaxableAmount", HeaderText = "Taxable Amount", Width = medium });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "NetPaid", HeaderText = "Net Paid", Width = medium });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "CGST_Amount", HeaderText = "CGST", Width = small });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "SGST_Amount", HeaderText = "SGST", Width = small });
            sfSaleLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "IGST_Amount", HeaderText = "IGST", Width = small });

            sfSaleLedgerdataGrid.AllowResizingColumns = true;
            sfSaleLedgerdataGrid.Style.ProgressBarStyle.ForegroundColor = Color.CadetBlue;
            sfSaleLedgerdataGrid.QueryImageCellStyle += sfSaleLedgerdataGrid_QueryImageCellStyle;
            sfSaleLedgerdataGrid.QueryCellStyle += sfSaleLedgerdataGrid_QueryCellStyle;
            // Replaces the grid's selection handling with CustomSelectionController, created
            // around this same grid.
            sfSaleLedgerdataGrid.SelectionController = new CustomSelectionController(sfSaleLedgerdataGrid);
        }
        private void sfSaleLedgerdataGrid_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            if (e.Column.MappingName == "Status")
                e.Style.TextColor = e.DisplayText == "Active" ? Color.Green : Color.Red;
        }
        /// <summary>
        /// For each image cell, the row record is cast to SaleBillsReturnForTallyData and the
        /// display text is taken from the property whose column name matches; nullable values pass
        /// through ?. and give null text when empty.
        /// </summary>
        private void sfSaleLedgerdataGrid_QueryImageCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryImageCellStyleEventArgs e)
        {
            var data = (DataAPIModel.SaleBillsReturnForTallyData)e.Record;
            if (e.Column.MappingName == "Selected") { return; }
            else if (e.Column.MappingName == "SaleBillID") { e.DisplayText = data.SaleBillReturnID.ToString(); }
            else if (e.Column.MappingName == "TaxInvoiceNumber") { e.DisplayText = data.CreditNoteNumber; }
            else if (e.Column.MappingName == "ReturnDate") { e.DisplayText = data.ReturnDate; }
            else if (e.Column.MappingName == "SalesLedgerName") { e.DisplayText = data.SalesLedgerName; }
            else if (e.Column.MappingName == "CustomerLedgerName") { e.DisplayText = data.CustomerLedgerName; }
            else if (e.Column.MappingName == "CustomerName") { e.DisplayText = data.CustomerName; }
            else if (e.Column.MappingName == "CustomerID") { e.DisplayText = data.CustomerID?.ToString(); }
            else if (e.Column.MappingName == "TaxableAmount") { e.DisplayText = data.TaxableAmount?.ToString(); }
            else if (e.Column.MappingName == "NetPaid") { e.DisplayText = data.NetPaid?.ToString(); }
            else if (e.Column.MappingName == "CGST_Amount") { e.DisplayText = data.CGST_Amount?.ToString(); }
            else if (e.Column.MappingName == "SGST_Amount") { e.DisplayText = data.SGST_Amount?.ToString(); }
            else if (e.Column.MappingName == "IGST_Amount") { e.DisplayText = data.IGST_Amount?.ToString(); }
        }
        /// <summary>
        /// Only the From picker has this handler: Enter moves focus on to the To picker and Escape
        /// moves it to the Close button.
        /// </summary>
        private void sfDateTimeFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                sfDateTimeTo.Focus();
            else
            if (e.KeyCode == Keys.Escape)
                btnClose.Focus();
        }
        /// <summary>
        /// Sends the selected row's customer to frmUpdateCustomer as a CustomerID-to-name
        /// dictionary plus a search prefix, then reloads the grid. More than one selected row stops
        /// with a message; no selection still opens the dialog with an empty dictionary and empty
        /// search text.
        /// </summary>
        private void btnUpdateCustomerLedgerShow_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> selectedList = new Dictionary<int, string>();
            var selectedItems = sfSaleLedgerdataGrid.SelectedItems;
            if (selectedItems.Count > 1)
            {
                MessageBox.Show("Please select only one rows ..");
            }
            else
            {
                string CustomerName = string.Empty;
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    foreach (var selectedItem in selectedItems)
                    {
                        if (selectedItem != null)
                        {
                            // Values are read through the view's property access provider by
                            // property name, so they come from the bound record even for the
                            // zero-width CustomerID column.
                            var provider = sfSaleLedgerdataGrid.View.GetPropertyAccessProvider();
                            int CustomerID = Convert.ToInt32(provider.GetValue(selectedItem, "CustomerID"));
                            CustomerName = provider.GetValue(selectedItem, "CustomerName").ToString();

                            // With at most one selected row, this Add runs at most once, so the
                            // dictionary cannot receive a duplicate CustomerID key.
                            selectedList.Add(CustomerID, CustomerName);

                        }
                    }
                }
                string searchText = string.Empty;
                // The prefix is the first four characters of the name, taken only when the name is
                // longer than three: "Sunrise Stores" gives "Sunr", while a three-letter name
                // leaves the prefix empty.
                if(CustomerName.Length > 3)
                {
                    searchText = CustomerName.Substring(0,4);
                }
                frmUpdateCustomer frmUpdateCustomer = new frmUpdateCustomer(selectedList, searchText);
                // ShowDialog blocks until the dialog is closed, so the reload below sees any
                // ledger change made in it.
                frmUpdateCustomer.ShowDialog();
                // Reuses the Search handler, so the reload runs with refresh false and shows "No
                // data received." if the service reports failure.
                btnSearch_Click(sender, e);
            }

        }
        /// <summary>
        /// Sends the voucher id returned by the accounting package to the web service for one sale
        /// return and tenant. Every exception is caught here, so CreateVoucher's own catch never
        /// sees a failure from this call.
        /// </summary>
        private async Task UpdateVoucherSaleBillReturnTallyLedger(int voucherNumber,int SaleBillReturnID, int tenantID)
        {
            var request = new DataAPIModel.UpdateVoucherNumberInSaleBillReturnRequest
            {
                SaleBillReturnID = SaleBillReturnID,
                VoucherNumber = voucherNumber,
                TenantID = tenantID
            };

            using (HttpClient client = new HttpClient())
            {
                try
                {

                    string APIName = "/Api/UpdateVoucherNumberInSaleBillReturn";
                    string URL = TallyHelperMethods.DataURL + APIName;

                    var json = JsonConvert.SerializeObject(request);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(URL, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        MessageBox.Show($"Voucher Bill updated successfully in Sale Bill Return.");
                        // refresh true rebinds whatever list comes back without the Success check,
                        // so a successful update is not followed by a "No data received." box;
                        // this call is not awaited.
                        LoadSaleBillsReturnBetweenDates(true);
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
        /// <summary>
        /// Requires exactly one selected row, copies its fields into typed values and hands them to
        /// CreateVoucher. Because that call is awaited inside this try, exceptions from the
        /// database reads or the post are reported here as "Error: ...".
        /// </summary>
        private async void btnSaleCreateVoucher_Click(object sender, EventArgs e)
        {
            var selectedRows = sfSaleLedgerdataGrid.SelectedItems;
            if (selectedRows == null || selectedRows.Count == 0)
            {
                MessageBox.Show("No row selected.");
                return;
            }

            if (selectedRows.Count > 1)
            {
                MessageBox.Show("Please select only one row.");
                return;
            }
           
            try
            {
                var selectedItem = selectedRows[0];
                var provider = sfSaleLedgerdataGrid.View.GetPropertyAccessProvider();

                var SaleBillReturnID = Convert.ToInt32(provider.GetValue(selectedItem, "SaleBillReturnID"));
                var CreditNoteNumber = provider.GetValue(selectedItem, "CreditNoteNumber")?.ToString();
                var ReturnDateString = provider.GetValue(selectedItem, "ReturnDate")?.ToString();
                // ReturnDate is parsed exactly as day/month/year with the invariant culture:
                // "05/11/2024" becomes 5 November 2024. Any other shape leaves ReturnDate at
                // DateTime's default and only writes a line to the console, so the voucher is
                // still created with that default date.
                string format = "dd/MM/yyyy";
                if (DateTime.TryParseExact(ReturnDateString, format, CultureInfo.InvariantCulture,
               DateTimeStyles.None, out var ReturnDate))
                {
                    Console.WriteLine($"Parsed date: {ReturnDate:dd/MM/yyyy}");
                }
                else
                {
                    Console.WriteLine($"Invalid date format: {ReturnDate}");
                }
                // Amounts are parsed with the current culture; a missing or unparsable value
                // leaves the amount at 0 and raises no error.
                double.TryParse(provider.GetValue(selectedItem, "IGST_Amount")?.ToString(), out var IGST_Amount);
                double.TryParse(provider.GetValue(selectedItem, "CGST_Amount")?.ToString(), out var CGST_Amount);
                double.TryParse(provider.GetValue(selectedItem, "SGST_Amount")?.ToString(), out var SGST_Amount);
                double.TryParse(provider.GetValue(selectedItem, "NetPaid")?.ToString(), out var NetPaid);
                double.TryParse(provider.GetValue(selectedItem, "TaxableAmount")?.ToString(), out var TaxableAmount);
                // Convert.ToInt32 on a null string returns 0, so a row without CustomerID gives
                // customer 0 rather than an exception.
                int CustomerID = Convert.ToInt32(provider.GetValue(selectedItem, "CustomerID")?.ToString());
                string CustomerLedgerName = provider.GetValue(selectedItem, "CustomerLedgerName")?.ToString();
                // The line items come from the record itself; if the row is not a
                // SaleBillsReturnForTallyData, itemList is null and is passed on as null.
                var saleBillReturnForTallyData = selectedItem as DataAPIModel.SaleBillsReturnForTallyData;
                var itemList = saleBillReturnForTallyData?.saleBillReturnDetailList;

                // A blank customer ledger name stops here, before any settings are read or
                // anything is posted.
                if (string.IsNullOrWhiteSpace(CustomerLedgerName))
                {
                    MessageBox.Show($"Skipped Bill ID: {SaleBillReturnID}. Missing Customer Ledger Name.");
                    return;
                }

                await CreateVoucher(SaleBillReturnID, CreditNoteNumber, ReturnDate,IGST_Amount,CGST_Amount,SGST_Amount,NetPaid,TaxableAmount,CustomerID,CustomerLedgerName,itemList);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }
        /// <summary>
        /// Posts one credit note to the accounting package and, when it is created, records the new
        /// voucher number back to the web service. The caller awaits it, and its try/catch reports
        /// exceptions from the database reads or the post.
        /// </summary>
        private async Task CreateVoucher(int SaleBillReturnID, string CreditNoteNumber, DateTime ReturnDate, double igst, double cgst, double sgst, double netPaid, double taxableAmount, int customerID, string customerLedgerName, List<SaleBillReturnDetailData> itemList)
        {
            // An id of 0 stops before any database read or post.
            if (SaleBillReturnID == 0)
            {
                MessageBox.Show("Invalid Sale Bill ID.");
                return;
            }
            string SVCURRENTCOMPANY = string.Empty;
            string tallyUrl = string.Empty;
            string taxInvoiceDate = "";
            bool isEduMode = false;
            using (var conn = GlobalConnection.GetConnection())
            using (var cmd = GlobalConnection.GetCommand(conn))
            {
                // Only the first Setting row is read. Convert.ToBoolean accepts values such as 1
                // or 0 but throws on a NULL column, and the caller's catch reports that.
                cmd.CommandText = "SELECT TallyCompanyName, IsEducationMode, TallyUrl FROM Setting LIMIT 1";
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        SVCURRENTCOMPANY = reader["TallyCompanyName"]?.ToString();
                        isEduMode = Convert.ToBoolean(reader["IsEducationMode"]);
                        tallyUrl = reader["TallyUrl"]?.ToString();
                    }
                }
            }
            // Voucher posting stops with a warning unless the Setting row's IsEducationMode is
            // true, and nothing is posted in that case.
            if (!isEduMode)
            {
                MessageBox.Show("Voucher cannot be created because Tally's Education Mode is turned off. Please enable it and try again.",
                                "Education Mode Off", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return; // Stop execution
            }
            // Convert date based on mode
            taxInvoiceDate = isEduMode
                ? new DateTime(ReturnDate.Year, ReturnDate.Month, 1).ToString("yyyyMMdd")
                : ReturnDate.ToString("yyyyMMdd");

            string salesLedgerName = string.Empty;
            using (var conn = GlobalConnection.GetConnection())
            using (var cmd = GlobalConnection.GetCommand(conn))
            {
                // The sales ledger name is the first row of Sale_Ledger; an empty or missing value
                // stops the post below.
                cmd.CommandText = "SELECT Sale_Name FROM Sale_Ledger LIMIT 1";
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                        salesLedgerName = reader["Sale_Name"]?.ToString();
                }
            }
            if (string.IsNullOrWhiteSpace(salesLedgerName))
            {
                MessageBox.Show("Sales Ledger Name not configured in SQLite.");
                return;
            }

            // JsonStructure builds the voucher as JSON text; JObject.Parse throws if that text is
            // not valid JSON, and DeserializeXNode then wraps the object under an ENVELOPE root
            // element to form the XML body.
            var formattedJson = JsonStructure.SaleReturnGenerateVoucherJson(SaleBillReturnID, CreditNoteNumber, ReturnDate,igst, cgst, sgst, netPaid, taxableAmount, customerID, salesLedgerName, customerLedgerName, taxInvoiceDate,SVCURRENTCOMPANY, itemList);
            JObject jsonObject = JObject.Parse(formattedJson);
            //Convert To XML
            XDocument xmlDoc = Newtonsoft.Json.JsonConvert.DeserializeXNode(jsonObject.ToString(), "ENVELOPE");
            string xmlToSend = xmlDoc.ToString();
            
            using (var client = new HttpClient())
            {
                var content = new StringContent(xmlToSend, Encoding.UTF8, "application/xml");
                // The package address comes from the Setting row read above. If there is no row,
                // tallyUrl stays empty and the post throws to the caller before any reply is read.
                var response = await client.PostAsync(tallyUrl, content);
                // The reply body is read whatever the HTTP status is; a non-XML body makes
                // XDocument.Parse throw, which the catch below shows as "Failed to parse Tally
                // response".
                string responseXml = await response.Content.ReadAsStringAsync();
                try
                {
                    XDocument responseDoc = XDocument.Parse(responseXml);
                    XElement root = responseDoc.Root;

                    // Each count is read from a direct child of the reply's root; when an element
                    // is missing, ?.Value passes null to GlobalFunctions.TryParseInt.
                    int created = GlobalFunctions.TryParseInt(root.Element("CREATED")?.Value);
                    int altered = GlobalFunctions.TryParseInt(root.Element("ALTERED")?.Value);
                    int deleted = GlobalFunctions.TryParseInt(root.Element("DELETED")?.Value);
                    int lastVchId = GlobalFunctions.TryParseInt(root.Element("LASTVCHID")?.Value);
                    int lastMid = GlobalFunctions.TryParseInt(root.Element("LASTMID")?.Value);
                    int combined = GlobalFunctions.TryParseInt(root.Element("COMBINED")?.Value);
                    int ignored = GlobalFunctions.TryParseInt(root.Element("IGNORED")?.Value);
                    int errors = GlobalFunctions.TryParseInt(root.Element("ERRORS")?.Value);
                    int cancelled = GlobalFunctions.TryParseInt(root.Element("CANCELLED")?.Value);
                    int exceptions = GlobalFunctions.TryParseInt(root.Element("EXCEPTIONS")?.Value);
                    string message =
                        $"CREATED   \t:  {created}\n" +
                        $"ALTERED   \t:  {altered}\n" +
                        $"DELETED   \t:  {deleted}\n" +
                        $"LASTVCHID  \t: {lastVchId}\n" +
                        $"LASTMID    \t: {lastMid}\n" +
                        $"COMBINED   \t: {combined}\n" +
                        $"IGNORED    \t: {ignored}\n" +
                        $"ERRORS     \t: {errors}\n" +
                        $"CANCELLED  \t: {cancelled}\n" +
                        $"EXCEPTIONS \t:{exceptions}";
                    // The full count summary is always shown before the created/exception decision
                    // below.
                    MessageBox.Show(message, "Tally Response");

                    // Write-back happens only when exactly one voucher is reported created and
                    // EXCEPTIONS is any value other than 1; for example CREATED 1 with EXCEPTIONS
                    // 0 sends LASTVCHID to the web service, while CREATED 0 shows "Voucher not
                    // created".
                    if (created == 1 && exceptions != 1)
                    {
                        // Awaited so the write-back and its grid reload start before this method
                        // finishes; failures inside it are reported by that method, not by this
                        // catch.
                        await UpdateVoucherSaleBillReturnTallyLedger(lastVchId, SaleBillReturnID, GlobalConnection.gLoggedTenantID);
                        
                    }
                    else
                    {
                        MessageBox.Show("Voucher not created or exception occurred.");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to parse Tally response: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Only closes the form; a load or update still running is not awaited here.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
