/*
 * Fetches purchase bills for a date range from a web API, shows them in a grid where rows can be
 * checked, and posts a chosen bill to Tally as a purchase voucher. On load the grid columns are
 * built and the date pickers are set to the current financial year. Search posts the range and
 * tenant to the data API and binds the returned bill list. The two update buttons pass the
 * selected rows to separate dialogs and search again when those close. Create Voucher takes one
 * row, reads Tally settings from the local SQLite Setting table, posts an XML envelope to Tally
 * and, when one voucher is created, writes Tally's last voucher id back to the bill, then reloads
 * the grid.
 */
using Syncfusion.WinForms.Input.Enums;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using TallyZalroRen;
using Syncfusion.Windows.Forms;


namespace TallyZalroRen
{
    public partial class frmSearchPurchaseBill : Form
    {
        public frmSearchPurchaseBill()
        {
            // Builds the designer controls; no columns exist until the Load handler adds them.
            InitializeComponent();
        }

        /// <summary>
        /// Columns are added before any data is bound, because the designer turns off
        /// AutoGenerateColumns and the grid shows only the columns added here.
        /// </summary>
        private void frmSearchPurchaseBill_Load(object sender, EventArgs e)
        {
            SettingOfLedgerDataGridDataColumns();
            // Sets the pickers only; rows appear once Search is clicked.
            SetFinancialYearDatesAndSearch();
        }
        private void SetFinancialYearDatesAndSearch()
        {
            // The helper returns a tuple whose first item is the start date and whose second is
            // the end date of the financial year.
            var (dateFrom, dateTo) = SetFinancialDate.GetCurrentFinancialYearDates();
            sfDateTimeFrom.Value = dateFrom;
            sfDateTimeTo.Value = dateTo;
        }
        /// <summary>
        /// Also called after each dialog closes and after a voucher is posted, so the grid is
        /// refilled from the API.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadPurchaseBillsBetweenDates();
        }
        /// <summary>
        /// Async void, so callers do not wait for the grid to be filled; every failure is reported
        /// in a message box inside the method.
        /// </summary>
        private async void LoadPurchaseBillsBetweenDates()
        {
            // Convert.ToDateTime turns an empty picker value into DateTime.MinValue rather than
            // failing.
            var data = new DataAPIModel.PurchaseBillsForTallyRequest
            {
                DateFrom = Convert.ToDateTime(sfDateTimeFrom.Value),
                DateTill = Convert.ToDateTime(sfDateTimeTo.Value),
                TenantID = GlobalConnection.gLoggedTenantID,
            };
            // The dates are sent as short date strings, so their format follows the current
            // culture and the API must accept that format.
            var request = new { DateFrom = data.DateFrom.ToShortDateString(), DateTill = data.DateTill.ToShortDateString(), TenantID = data.TenantID };
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    string APIName = "/Api/PurchaseBillsForTally";
                    string URL = TallyHelperMethods.DataURL + APIName;
                    // The request is serialized with System.Text.Json, while the reply is read
                    // with Newtonsoft.Json below.
                    var json = System.Text.Json.JsonSerializer.Serialize(request, new System.Text.Json.JsonSerializerOptions { });
                    var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                    // A new HttpClient is created and disposed for each search.
                    HttpResponseMessage response = await client.PostAsync(URL, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        // The reply must be a JSON object holding a PurchaseBillList; replacing
                        // DataSource discards the previous rows and their selection.
                        DataAPIModel.PurchaseBillFilterResponse purchaseResponse = JsonConvert.DeserializeObject<DataAPIModel.PurchaseBillFilterResponse>(result);

                        // A reply that is null or has no list shows a message and leaves the grid
                        // unchanged, while an empty list is bound and clears the grid.
                        if (purchaseResponse != null && purchaseResponse.PurchaseBillList != null)
                        {
                            // Bind the data to the grid
                            sfLedgerdataGrid.DataSource = purchaseResponse.PurchaseBillList;
                        }
                        else
                        {
                            MessageBox.Show("No data received.");
                        }
                    }
                    else
                    {
                        // A non-success status shows only the status code; the body is not read.
                        MessageBox.Show("Failed to fetch data: " + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Column order matters: the width assignments and comments below address columns by index,
        /// from 0 for the selector up to 15 for VoucherBill.
        /// </summary>
        public void SettingOfLedgerDataGridDataColumns()
        {
            // The selector column drives row selection through check boxes, with a header box that
            // toggles every row; the 14-pixel box is scaled to the screen DPI.
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridCheckBoxSelectorColumn()
            {
                MappingName = "Selected",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size((int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14))
            });

            // Each MappingName must match a property name of the bound bill objects, since the
            // update and voucher handlers read values by these same names.
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "MRN", HeaderText = "MRN", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "PurchaseLedgerName", HeaderText = "Purchase Ledger  Name", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "VendorLedgerName", HeaderText = "Vendor Ledger Name", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "VendorName", HeaderText = "Vendor Name", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "ReceiptDate", HeaderText = "Receipt Date", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "TaxInvoiceNumber", HeaderText = "Tax Invoice Number", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "TaxInvoiceDate", HeaderText = "Tax Invoice Date", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "PurchaseAmount", HeaderText = "Purchase Amount", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "PartyLedgerAmount", HeaderText = "Party Ledger Amount", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "Total_CGST", HeaderText = "Total CGST", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "Total_SGST", HeaderText = "Total SGST", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "Total_IGST", HeaderText = "Total IGST", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "RoundOff", HeaderText = "Round Off", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "VendorID", HeaderText = "Vendor ID", AllowFiltering = true, AllowGrouping = true });
            sfLedgerdataGrid.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "VoucherBill", HeaderText = "Voucher Bill", AllowFiltering = true, AllowGrouping = true });

            // Widths come from the form width at load time, so a later resize does not rescale the
            // columns.
            int totalWidth = this.Width; // assuming you're calling from within the form
            // Integer division truncates: with a form 1259 pixels wide this gives 50, and the
            // lines below give 100, 125 and 151.
            int titleWidth = (totalWidth * 4) / 100;  // 4%
            int mediumWidth = (totalWidth * 80) / 1000; // 8%
            int largeWidth = (totalWidth * 100) / 1000; // 10%
            int extraLargeWidth = (totalWidth * 120) / 1000; // 12%
            int hiddenWidth = 0;


            // Each index must match the order in which columns were added above; adding a column
            // in the middle shifts every later width.
            sfLedgerdataGrid.Columns[0].Width = titleWidth;  //Selected
            sfLedgerdataGrid.Columns[1].Width = largeWidth; //MRN
            sfLedgerdataGrid.Columns[2].Width = extraLargeWidth;  //PurchaseLedgerName
            sfLedgerdataGrid.Columns[3].Width = extraLargeWidth;  //VendorLedgerName
            sfLedgerdataGrid.Columns[4].Width = extraLargeWidth;  //Vendor Name
            sfLedgerdataGrid.Columns[5].Width = extraLargeWidth;  //ReceiptDate
            sfLedgerdataGrid.Columns[6].Width = extraLargeWidth;  //TaxInvoiceNumber
            sfLedgerdataGrid.Columns[7].Width = extraLargeWidth;  //TaxInvoiceDate
            sfLedgerdataGrid.Columns[8].Width = extraLargeWidth;  //PurchaseAmount

            sfLedgerdataGrid.Columns[9].Width = mediumWidth;      //PartyLedgerAmount
            sfLedgerdataGrid.Columns[10].Width = mediumWidth;      //Total_CGST
            sfLedgerdataGrid.Columns[11].Width = mediumWidth;      //Total_SGST
            sfLedgerdataGrid.Columns[12].Width = mediumWidth;      //Total_IGST
            sfLedgerdataGrid.Columns[13].Width = mediumWidth;      //RoundOff
            // Width 0 hides VendorID and VoucherBill on screen, yet their values stay readable
            // through the property access provider, which the vendor update relies on.
            sfLedgerdataGrid.Columns[14].Width = hiddenWidth;      //VendorID
            sfLedgerdataGrid.Columns[15].Width = hiddenWidth;  //VoucherBill

            // Lets the user drag column edges after the computed widths are applied.
            sfLedgerdataGrid.AllowResizingColumns = true;
            this.sfLedgerdataGrid.Style.ProgressBarStyle.ForegroundColor = Color.CadetBlue;
            // Both style handlers are attached once here, so calling this method a second time
            // would add the columns and handlers again.
            sfLedgerdataGrid.QueryImageCellStyle += sfLedgerdataGrid_QueryImageCellStyle;
            sfLedgerdataGrid.QueryCellStyle += sfLedgerdataGrid_QueryCellStyle;
            sfLedgerdataGrid.SelectionController = new TallyDataExchange.CustomSelectionController(sfLedgerdataGrid);
        }

        /// <summary>
        /// Only a column mapped as Status is styled: its text is green when it reads exactly Active
        /// and red for any other text.
        /// </summary>
        void sfLedgerdataGrid_QueryCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
        {
            if (e.Column.MappingName == "Status")
            {
                e.Style.TextColor = e.DisplayText == "Active" ? Color.Green : Color.Red;
            }
        }
        /// <summary>
        /// Sets the text shown for a cell by mapping name, taking the value straight from the bound
        /// record.
        /// </summary>
        void sfLedgerdataGrid_QueryImageCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryImageCellStyleEventArgs e)
        {
            // The direct cast throws if a record is not a PurchaseBillsForTallyData, so the grid
            // must be bound to that type.
            DataAPIModel.PurchaseBillsForTallyData data = (DataAPIModel.PurchaseBillsForTallyData)e.Record;

            if (e.Column.MappingName == "MRN")
            {
                e.DisplayText = data.MRN;
            }
            // The selector column keeps its default display.
            if (e.Column.MappingName == "Selected")
            {
            }
            if (e.Column.MappingName == "PurchaseLedgerName")
            {
                e.DisplayText = data.PurchaseLedgerName;
            }
            if (e.Column.MappingName == "VendorLedgerName")
            {
                e.DisplayText = data.VendorLedgerName;
            }
            if (e.Column.MappingName == "VendorID")
            {
                // Numeric and date fields go through ToString, so they appear in the current
                // culture's default format.
                e.DisplayText = data.VendorID.ToString();
            }
            if (e.Column.MappingName == "VoucherNumber")
            {
                e.DisplayText = data.VoucherNumber;
            }
            if (e.Column.MappingName == "ReceiptDate")
            {
                e.DisplayText = data.ReceiptDate.ToString();
            }
            if (e.Column.MappingName == "TaxInvoiceNumber")
            {
                e.DisplayText = data.TaxInvoiceNumber;
            }
            if (e.Column.MappingName == "TaxInvoiceDate")
            {
                e.DisplayText = data.TaxInvoiceDate.ToString();
            }
            if (e.Column.MappingName == "VendorName")
            {
                e.DisplayText = data.VendorName;
            }
            if (e.Column.MappingName == "PurchaseAmount")
            {
                e.DisplayText = data.PurchaseAmount.ToString();
            }
            if (e.Column.MappingName == "PartyLedgerAmount")
            {
                e.DisplayText = data.PartyLedgerAmount.ToString();
            }

            if (e.Column.MappingName == "Total_SGST")
            {
                e.DisplayText = data.Total_SGST.ToString();
            }
            if (e.Column.MappingName == "Total_CGST")
            {
                e.DisplayText = data.Total_CGST.ToString();
            }
            if (e.Column.MappingName == "Total_IGST")
            {
                e.DisplayText = data.Total_IGST.ToString();
            }
            if (e.Column.MappingName == "RoundOff")
            {
                e.DisplayText = data.RoundOff.ToString();
            }
            if (e.Column.MappingName == "ProductName")
            {
                e.DisplayText = data.RoundOff.ToString();
            }
        }
        /// <summary>
        /// Lets the keyboard move through the header: Enter goes from the start date to the end
        /// date, and Escape jumps to Close.
        /// </summary>
        private void sfDateTimeFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                sfDateTimeTo.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnClose.Focus();
            }
        }
        /// <summary>
        /// Gathers the MRN of every selected row, opens the purchase-ledger dialog modally, then
        /// searches again once it closes.
        /// </summary>
        private void btnUpdatePurchaseLedgerShow_Click(object sender, EventArgs e)
        {
            List<string> selectedMRNs = new List<string>();
            var selectedItems = sfLedgerdataGrid.SelectedItems;

            // With nothing selected the dialog still opens, with an empty list.
            if (selectedItems != null && selectedItems.Count > 0)
            {
                foreach (var item in selectedItems)
                {
                    if (item != null)
                    {
                        // Reads values by column name from the bound view, so it works whatever
                        // the bound object type is.
                        var propAccess = sfLedgerdataGrid.View.GetPropertyAccessProvider();
                        // A row with no MRN adds a null entry to the list.
                        string mrn = propAccess.GetValue(item, "MRN")?.ToString();

                        selectedMRNs.Add(mrn);
                    }
                }
            }

            // ShowDialog blocks until the dialog closes, so the search below sees whatever that
            // dialog changed.
            var frm = new frmUpdatePurchaseBill(selectedMRNs);
            frm.ShowDialog();
            btnSearch_Click(sender, e);
        }
        /// <summary>
        /// Passes the single selected vendor's id and name, plus a short name prefix, to the
        /// vendor-ledger dialog, then searches again.
        /// </summary>
        private void btnUpdateVendorLedgerShow_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> selectedVendors = new Dictionary<int, string>();
            var selectedItems = sfLedgerdataGrid.SelectedItems;
            // More than one row stops here, so the dictionary below holds at most one vendor and
            // Add cannot meet a duplicate key.
            if (selectedItems.Count > 1)
            {
                // Show a message box if more than one row is selected
                MessageBox.Show("Please select only one rows ..");
                return; // Exit the method if validation fails
            }

            string VendorName = string.Empty;

            // With no selection the dictionary stays empty and the name stays empty, so the dialog
            // opens with no vendor and no prefix.
            if (selectedItems != null && selectedItems.Count > 0)
            {
                foreach (var item in selectedItems)
                {
                    if (item != null)
                    {
                        var propAccess = sfLedgerdataGrid.View.GetPropertyAccessProvider();
                        // Convert.ToInt32 turns a missing VendorID into 0.
                        int VendorID = Convert.ToInt32(propAccess.GetValue(item, "VendorID"));
                         // A null VendorName becomes empty.
                         VendorName = propAccess.GetValue(item, "VendorName")?.ToString() ?? string.Empty;
                        selectedVendors.Add(VendorID, VendorName);
                    }
                }
            }

            string vendorNamePrefix = string.Empty;
            // Only names of at least four characters give a prefix: a name such as Northwind
            // Supplies yields Nort, while a three-letter name yields an empty prefix.
            if (VendorName.Length > 3)
            {
                vendorNamePrefix = VendorName.Substring(0, 4);
            }

            // The dialog is modal, so the refresh below runs only after it closes.
            var frm = new frmUpdateVendorLedger(selectedVendors, vendorNamePrefix);
            frm.ShowDialog();
            btnSearch_Click(sender, e);
        }
        /// <summary>
        /// Saves the Tally voucher id against the bill identified by MRN and tenant through the
        /// data API, then reloads the grid.
        /// </summary>
        private async Task UpdateVoucherBillTallyLedger(int VoucherNumber, string MRN, int TenantID)
        {
            var request = new DataAPIModel.UpdateVoucherNumberInPurchaseBillRequest
            {
                MRN = MRN,
                VoucherNumber = VoucherNumber,
                TenantID = TenantID
            };


            using (HttpClient client = new HttpClient())
            {
                try
                {
                    string APIName = "/Api/UpdateVoucherNumberInPurchaseBill";
                    string URL = TallyHelperMethods.DataURL + APIName;
                    // This request is serialized with Newtonsoft.Json, unlike the search request.
                    string json = JsonConvert.SerializeObject(request);
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(URL, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();

                        MessageBox.Show("Voucher Bill is Updated Successfully..");
                        // Not awaited, so this method finishes before the reload completes; the
                        // reload reports its own errors.
                        LoadPurchaseBillsBetweenDates();
                    }
                    else
                    {
                        // A failed status leaves the bill without the voucher id, and no reload is
                        // done.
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
        /// Accepts exactly one selected row, checks that it has both ledger names, and hands its
        /// values to CreateVoucher.
        /// </summary>
        private void btnCreateVoucher_Click(object sender, EventArgs e)
        {
            var selectedItems = sfLedgerdataGrid.SelectedItems;
            // Rejects a multi-row selection before anything is read, so at most one voucher is
            // posted per click.
            if (selectedItems.Count > 1)
            {
                // Show a message box if more than one row is selected
                MessageBox.Show("Please select only one rows ..");
                return; // Exit the method if validation fails
            }


            if (selectedItems != null && selectedItems.Count > 0)
            {
                foreach (var item in selectedItems)
                {
                    bool isValid = true;
                    if (item != null)
                    {
                        var propAccess = sfLedgerdataGrid.View.GetPropertyAccessProvider();

                        // Retrieving values
                        string MRN = propAccess.GetValue(item, "MRN")?.ToString();
                        string TaxInvoiceDate = propAccess.GetValue(item, "TaxInvoiceDate")?.ToString();
                        // TryParse uses the current culture and leaves the amount at 0 when the
                        // text is missing or not a number.
                        double.TryParse(propAccess.GetValue(item, "Total_IGST")?.ToString(), out double IGSTAmount);
                        double.TryParse(propAccess.GetValue(item, "Total_SGST")?.ToString(), out double SGSTAmount);
                        double.TryParse(propAccess.GetValue(item, "Total_CGST")?.ToString(), out double CGSTAmount);
                        double.TryParse(propAccess.GetValue(item, "RoundOff")?.ToString(), out double RoundOff);
                        double.TryParse(propAccess.GetValue(item, "PurchaseAmount")?.ToString(), out double PurchaseAmount);
                        double.TryParse(propAccess.GetValue(item, "PartyLedgerAmount")?.ToString(), out double PartyLedgerAmount);
                        string PurchaseLedgerName = propAccess.GetValue(item, "PurchaseLedgerName")?.ToString();
                        string VendorLedgerName = propAccess.GetValue(item, "VendorLedgerName")?.ToString();

                        
                        // Item lines come only from the bound object; if the row is not a
                        // PurchaseBillsForTallyData or has no detail list, an empty list is
                        // passed.
                        var bill = item as DataAPIModel.PurchaseBillsForTallyData;
                        var itemList = bill?.purchaseBillDetailList ?? new List<DataAPIModel.PurchaseBillDetailData>();

                        // Check for missing ledger names
                        if (string.IsNullOrWhiteSpace(PurchaseLedgerName) || string.IsNullOrWhiteSpace(VendorLedgerName))
                        {
                            isValid = false;
                        }

                        if (isValid)
                        {
                            // Because CreateVoucher is async void, this call returns at its first
                            // await, so the search below can run before Tally replies; a
                            // successful write-back reloads the grid again later.
                            CreateVoucher(MRN, TaxInvoiceDate, IGSTAmount, SGSTAmount, CGSTAmount, RoundOff, VendorLedgerName, PurchaseAmount, PurchaseLedgerName, PartyLedgerAmount, itemList);
                        }
                        else
                        {
                            // The row is skipped with a message, and the grid is still searched
                            // again after the loop.
                            MessageBox.Show("Skipped MRN: " + MRN + " due to missing ledger names.");
                        }
                    }
                }
                // Refreshes only when a row was selected; the no-selection branch shows a message
                // and leaves the grid as it is.
                btnSearch_Click(sender, e);
            }
            else
            {
                MessageBox.Show("No rows selected.");
            }
        }
        /// <summary>
        /// Builds the voucher from the row values and the local settings, posts it to Tally, shows
        /// Tally's counters and, on success, stores the new voucher id on the bill.
        /// </summary>
        private async void CreateVoucher(string MRN, string originalTaxInvoiceDate, double IGSTAmount, double SGSTAmount, double CGSTAmount, double RoundOff, string VendorLedgerName, double PurchaseAmount, string PurchaseLedgerName, double PartyLedgerAmount, List<DataAPIModel.PurchaseBillDetailData> itemList)
        {

            // Only an MRN that is exactly an empty string stops here.
            if (MRN == String.Empty)
            {
                MessageBox.Show("Please Select Any MRN...");
                return;
            }
            string SVCURRENTCOMPANY = string.Empty;
            string TallyUrl = string.Empty;

            bool IsEducationMode = false;
            // Reads the first Setting row; without one the company and URL stay empty and
            // Education Mode stays false, so the check below ends the method.
            using (SqliteConnection connection = GlobalConnection.GetConnection())
            {
                using (SqliteCommand command = GlobalConnection.GetCommand(connection))
                {
                    string query = "SELECT TallyCompanyName, IsEducationMode, TallyUrl FROM Setting LIMIT 1";
                    command.CommandText = query;
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            SVCURRENTCOMPANY = reader["TallyCompanyName"]?.ToString();
                            IsEducationMode = Convert.ToBoolean(reader["IsEducationMode"]);
                            TallyUrl = reader["TallyUrl"]?.ToString();
                        }
                    }
                }
            }
            // Returns unless Education Mode is on in Setting, so the date rewrite below always
            // runs for any voucher that is posted.
            if (!IsEducationMode)
            {
                MessageBox.Show("Voucher cannot be created because Tally's Education Mode is turned off. Please enable it and try again.", "Education Mode Off", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }



            // ParseExact throws unless the date text is exactly eight digits in year, month, day
            // order, and this call sits outside the try block below.
            DateTime parsedDate = DateTime.ParseExact(originalTaxInvoiceDate, "yyyyMMdd", null);
            string TaxInvoiceDate;
            // In education mode the day is moved to the first of the month. For example, 20261205
            // becomes 20261201.
            if (IsEducationMode) TaxInvoiceDate = new DateTime(parsedDate.Year, parsedDate.Month, 1).ToString("yyyyMMdd");
            else
                TaxInvoiceDate = originalTaxInvoiceDate;

            // The helper returns a JSON string; the ledger names, company and amounts passed here
            // become the voucher's contents.
            string formattedJsonData = JsonStructure.PurchaseVoucherWithInventoryJson(IGSTAmount, SGSTAmount, CGSTAmount, RoundOff,
                PurchaseLedgerName, VendorLedgerName, MRN, SVCURRENTCOMPANY, TaxInvoiceDate, PurchaseAmount, PartyLedgerAmount, itemList);

            // The JSON is parsed into a JObject before it is turned into XML.
            JObject purchaseJsonObject = JObject.Parse(formattedJsonData);
            // ENVELOPE becomes the root element and the JSON's top-level properties become its
            // child elements.
            XDocument xmlDoc = JsonConvert.DeserializeXNode(purchaseJsonObject.ToString(), "ENVELOPE");
            string xmlRequest = xmlDoc.ToString();
            using (HttpClient client = new HttpClient())
            {
                StringContent content = new StringContent(xmlRequest, Encoding.UTF8, "application/xml");
                try
                {
                    // The XML goes straight to the TallyUrl from Setting, and the status code is
                    // not checked, so any reply body goes on to XML parsing.
                    HttpResponseMessage response = await client.PostAsync(TallyUrl, content);
                    string result = await response.Content.ReadAsStringAsync();

                    // A body that is not XML throws here and ends in the catch below.
                    XDocument xmlResponse = XDocument.Parse(result);
                    XElement responseRoot = xmlResponse.Root;

                    // Only a root named RESPONSE is accepted; any other root shows a message and
                    // returns with the bill unchanged.
                    if (responseRoot == null || responseRoot.Name != "RESPONSE")
                    {
                        MessageBox.Show("Invalid XML from Tally:");
                        return;
                    }

                    // Parse all values
                    int created = GlobalFunctions.TryParseInt(responseRoot.Element("CREATED")?.Value);
                    int altered = GlobalFunctions.TryParseInt(responseRoot.Element("ALTERED")?.Value);
                    int deleted = GlobalFunctions.TryParseInt(responseRoot.Element("DELETED")?.Value);
                    // LASTVCHID is the number later saved as the voucher number on the bill.
                    int lastVchId = GlobalFunctions.TryParseInt(responseRoot.Element("LASTVCHID")?.Value);
                    int lastMid = GlobalFunctions.TryParseInt(responseRoot.Element("LASTMID")?.Value);
                    int combined = GlobalFunctions.TryParseInt(responseRoot.Element("COMBINED")?.Value);
                    int ignored = GlobalFunctions.TryParseInt(responseRoot.Element("IGNORED")?.Value);
                    int errors = GlobalFunctions.TryParseInt(responseRoot.Element("ERRORS")?.Value);
                    int cancelled = GlobalFunctions.TryParseInt(responseRoot.Element("CANCELLED")?.Value);
                    int exceptions = GlobalFunctions.TryParseInt(responseRoot.Element("EXCEPTIONS")?.Value);

                    // Format message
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

                    // Every counter is shown before the success check, whatever the outcome.
                    MessageBox.Show(message, "Tally Response");
                    // The id is stored only when exactly one voucher was created and EXCEPTIONS is
                    // not 1.
                    if (created == 1 && exceptions != 1)
                    {
                        // Awaited here, so this method finishes only after the write-back and its
                        // message box.
                        await UpdateVoucherBillTallyLedger(lastVchId, MRN, GlobalConnection.gLoggedTenantID);
                    }
                    else
                    {
                        MessageBox.Show("Update skipped due to exceptions or voucher not created.");
                    }

                }
                catch (Exception ex)
                {
                    // This catch covers the POST, the XML parsing and the counter handling.
                    MessageBox.Show("XML Parsing error: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Closes the form; the designer's Dispose then releases its components.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
