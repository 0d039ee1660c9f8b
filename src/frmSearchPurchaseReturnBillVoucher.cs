/*
 * Looks up purchase returns for a date range through the data API and lists them in a grid. From
 * the selected rows it opens follow-up dialogs, or posts a voucher to Tally and then records the
 * voucher number back through the API. On Load the grid columns are built and the date pickers are
 * set to the current financial year. LoadPurchaseBillsReturnBetweenDates binds the API's list as
 * the grid's DataSource, and each button handler reads values from the selected rows by property
 * name. CreateVoucher takes the Tally company, URL and education-mode flag from the local Setting
 * table. It sends XML to Tally, reads the RESPONSE counters, and on success calls
 * UpdateVoucherBillTallyLedger, which reloads the grid once more.
 */
using static TallyZalroRen.DataAPIModel;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using TallyDataExchange;

namespace TallyZalroRen
{
    public partial class frmSearchPurchaseReturnBillVoucher : Form
    {
        /// <summary>
        /// Only the designer controls are built here; the grid starts with no columns because
        /// AutoGenerateColumns is off, and Load adds them.
        /// </summary>
        public frmSearchPurchaseReturnBillVoucher()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns must exist before the first DataSource bind, because with AutoGenerateColumns
        /// off a bind without them would show nothing; the date setup then replaces the fixed
        /// designer defaults.
        /// </summary>
        private void frmSearchPurchaseReturnBillVoucher_Load(object sender, EventArgs e)
        {
            SettingOfLedgerDataGridDataColumns();
            SetFinancialYearDatesAndSearch();
        }

        /// <summary>
        /// The pickers get the financial-year range that SetFinancialDate returns as a tuple; this
        /// method itself sends no request, so rows appear once a search runs.
        /// </summary>
        private void SetFinancialYearDatesAndSearch()
        {
            var (fromDate, tillDate) = SetFinancialDate.GetCurrentFinancialYearDates();
            sfDateTimeFrom.Value = fromDate;
            sfDateTimeTo.Value = tillDate;

        }

        /// <summary>
        /// Besides the Search button, the other handlers call this after their dialogs or Tally
        /// calls to refresh the grid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadPurchaseBillsReturnBetweenDates();
        }

        /// <summary>
        /// Being async void, callers cannot await it, so they continue before the grid is rebound;
        /// any failure is reported in a message box inside this method and never reaches the
        /// caller.
        /// </summary>
        private async void LoadPurchaseBillsReturnBetweenDates()
        {
            // The typed request collects the picker values and the logged-in tenant; it is not
            // serialized itself, only copied into the anonymous object below.
            var data = new PurchaseBillsReturnForTallyRequest
            {
                DateFrom = Convert.ToDateTime(sfDateTimeFrom.Value),
                DateTill = Convert.ToDateTime(sfDateTimeTo.Value),
                TenantID = GlobalConnection.gLoggedTenantID,
            };
            // Dates go out as strings from ToShortDateString, so their format follows the current
            // culture; under en-US, 1 April 2024 is sent as "4/1/2024". System.Text.Json keeps the
            // property names DateFrom, DateTill and TenantID as the JSON keys.
            var request = new
            {
                DateFrom = data.DateFrom.ToShortDateString(),
                DateTill = data.DateTill.ToShortDateString(),
                data.TenantID,
            };
            // A fresh HttpClient is created and disposed for each search.
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // The endpoint path is appended to the shared base DataURL.
                    string APIName = "/Api/ReturnedPurchaseBillsForTally";
                    string URL = TallyHelperMethods.DataURL + APIName;
                    string json = System.Text.Json.JsonSerializer.Serialize(request);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    // The await resumes on the UI thread, which is what lets the grid and message
                    // boxes be touched directly below.
                    HttpResponseMessage response = await client.PostAsync(URL, content);

                    // On a non-success status the grid keeps whatever rows it showed before.
                    if (response.IsSuccessStatusCode)
                    {
                        // The body is parsed with Newtonsoft into the response wrapper, and only
                        // its list is bound.
                        string result = await response.Content.ReadAsStringAsync();

                        // Deserialize into PurchaseBillReturnFilterResponse
                        var purchaseResponse = JsonConvert.DeserializeObject<PurchaseBillReturnFilterResponse>(result);

                        // A null wrapper or a null list leaves the old rows in place, while an
                        // empty list still binds and clears the grid.
                        if (purchaseResponse != null && purchaseResponse.PurchaseBillReturnList != null)
                        {
                            // Bind only the list part to the DataGrid
                            sfPurchaseReturnLedgerdataGrid.DataSource = purchaseResponse.PurchaseBillReturnList;
                        }
                        else
                        {
                            // Reached when the body held no list, as distinct from an HTTP
                            // failure.
                            MessageBox.Show("No data received.");
                        }
                    }
                    else
                    {
                        // The status code is shown as its enum name.
                        MessageBox.Show("Failed to fetch data: " + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    // Network failures and JSON errors both end here and are only shown, not
                    // rethrown.
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Thirteen columns are added in a fixed order, and the width lines below address them by
        /// index 0 to 12, so adding, removing or reordering a column means changing those indexes
        /// too.
        /// </summary>
        public void SettingOfLedgerDataGridDataColumns()
        {
            // The checkbox selector column drives row selection, which fills SelectedItems for the
            // three action buttons; its header box ticks or clears every row, and the 14-pixel box
            // is scaled for the screen DPI.
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridCheckBoxSelectorColumn()
            {
                MappingName = "Selected",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size((int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14.0f), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14.0f))
            });
            // ReturnDate is shown as plain text; CreateVoucher later expects this same value in
            // yyyyMMdd form.
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "ReturnDate",
                HeaderText = "Return Date",
                AllowFiltering = true,
                AllowGrouping = true,
            });

            // The two ledger names are checked by Create Voucher, which skips a row when either is
            // blank.
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "PurchaseLedgerName",
                HeaderText = "Purchase Ledger  Name",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "VendorLedgerName",
                HeaderText = "Vendor Ledger Name",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "VendorName",
                HeaderText = "Vendor Name",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            // DebitNoteNumber identifies a return for the update dialog and for the voucher-number
            // update call.
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "DebitNoteNumber",
                HeaderText = "Debit Note Number",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            // Amount and tax columns are text columns, so filtering and sorting work on their
            // displayed values.
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "PurchaseAmount",
                HeaderText = "Purchase Amount",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "PartyLedgerAmount",
                HeaderText = "Party Ledger Amount",
                AllowFiltering = true,
                AllowGrouping = true,
            });

            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "Total_CGST",
                HeaderText = "Total CGST",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "Total_SGST",
                HeaderText = "Total SGST",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "Total_IGST",
                HeaderText = "Total IGST",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "RoundOff",
                HeaderText = "Round Off",
                AllowFiltering = true,
                AllowGrouping = true,
            });
            // VendorID is read by the vendor-ledger button and converted with Convert.ToInt32.
            this.sfPurchaseReturnLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "VendorID",
                HeaderText = "Vendor ID",
                AllowFiltering = true,
                AllowGrouping = true,
            });

            // Widths come from the form width at Load time, with integer math that multiplies
            // before dividing; for a width of 1280 this gives 51, 102, 128 and 153.
            int totalWidth = this.Width;

            // Define the percentages for each column
            int titleWidth = totalWidth * 4 / 100;   // 4%
            // 1280 * 8 / 100 = 102.
            int mediumWidth = totalWidth * 8 / 100;  // 8%
            // 1280 * 10 / 100 = 128.
            int largeWidth = totalWidth * 10 / 100;  // 10%
            // 1280 * 12 / 100 = 153, since the .6 is dropped.
            int extraLargeWidth = totalWidth * 12 / 100; //12%

            // This replaces the width of 34 given when the selector column was created.
            this.sfPurchaseReturnLedgerdataGrid.Columns[0].Width = titleWidth;
            // Seven columns at 12%, four at 8%, one at 10% and one at 4% add up to 1658 for a 1280
            // form, more than the form width.
            this.sfPurchaseReturnLedgerdataGrid.Columns[1].Width = largeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[2].Width = extraLargeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[3].Width = extraLargeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[4].Width = extraLargeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[5].Width = extraLargeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[6].Width = extraLargeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[7].Width = extraLargeWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[8].Width = extraLargeWidth;
            // Indexes 9 to 12 are Total_SGST, Total_IGST, RoundOff and VendorID, in the order they
            // were added.
            this.sfPurchaseReturnLedgerdataGrid.Columns[9].Width = mediumWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[10].Width = mediumWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[11].Width = mediumWidth;
            this.sfPurchaseReturnLedgerdataGrid.Columns[12].Width = mediumWidth;


            this.sfPurchaseReturnLedgerdataGrid.AllowResizingColumns = true;
            this.sfPurchaseReturnLedgerdataGrid.Style.ProgressBarStyle.ForegroundColor = Color.CadetBlue;
            // Handlers are attached here rather than in the designer, so they are wired only after
            // the columns exist.
            this.sfPurchaseReturnLedgerdataGrid.QueryImageCellStyle += sfPurchaseReturnLedgerdataGrid_QueryImageCellStyle;
            this.sfPurchaseReturnLedgerdataGrid.QueryCellStyle += sfPurchaseReturnLedgerdataGrid_QueryCellStyle;

            // Assign CustomSelectionController
            this.sfPurchaseReturnLedgerdataGrid.SelectionController = new CustomSelectionController(this.sfPurchaseReturnLedgerdataGrid);

        }

        /// <summary>
        /// Cells in a column mapped "Status" are colored green when they read exactly "Active" and
        /// red for any other text; cells in other columns are not restyled.
        /// </summary>
        private void sfPurchaseReturnLedgerdataGrid_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            if (e.Column.MappingName == "Status")
            {
                e.Style.TextColor = e.DisplayText == "Active" ? Color.Green : Color.Red;
            }
        }
        /// <summary>
        /// Sets a cell's display text from the bound record, cast to
        /// PurchaseBillsReturnForTallyData. ReturnDate is handled in its own if, outside the
        /// else-if chain, and the Selected branch leaves the checkbox cell as it is.
        /// </summary>
        private void sfPurchaseReturnLedgerdataGrid_QueryImageCellStyle(object sender, QueryImageCellStyleEventArgs e)
        {
            var order = e.Record as PurchaseBillsReturnForTallyData;
            if (e.Column.MappingName == "ReturnDate")
            {
                e.DisplayText = order.ReturnDate;
            }
            if (e.Column.MappingName == "Selected")
            {
            }
            else if (e.Column.MappingName == "PurchaseLedgerName")
            {
                e.DisplayText = order.PurchaseLedgerName;
            }
            else if (e.Column.MappingName == "VendorLedgerName")
            {
                e.DisplayText = order.VendorLedgerName;
            }
            else if (e.Column.MappingName == "VendorID")
            {
                // Numeric fields are shown with ToString, so the current culture decides number
                // formatting.
                e.DisplayText = order.VendorID.ToString();
            }
            else if (e.Column.MappingName == "DebitNoteNumber")
            {
                e.DisplayText = order.DebitNoteNumber.ToString();

            }
            else if (e.Column.MappingName == "VendorName")
            {
                e.DisplayText = order.VendorName;
            }

            else if (e.Column.MappingName == "PurchaseAmount")
            {
                e.DisplayText = order.PurchaseAmount.ToString();
            }
            else if (e.Column.MappingName == "PartyLedgerAmount")
            {
                e.DisplayText = order.PartyLedgerAmount.ToString();
            }
            else if (e.Column.MappingName == "Total_SGST")
            {
                e.DisplayText = order.Total_SGST.ToString();
            }
            else if (e.Column.MappingName == "Total_CGST")
            {
                e.DisplayText = order.Total_CGST.ToString();
            }
            else if (e.Column.MappingName == "Total_IGST")
            {
                e.DisplayText = order.Total_IGST.ToString();
            }
            else if (e.Column.MappingName == "RoundOff")
            {
                e.DisplayText = order.RoundOff.ToString();
            }
            else if (e.Column.MappingName == "ProductName")
            {
                e.DisplayText = order.RoundOff.ToString();
            }

        }
        /// <summary>
        /// Pressing Enter in the From date moves to the To date, and Escape moves to Close; other
        /// keys are left to the control.
        /// </summary>
        private void sfDateTimeFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                sfDateTimeTo.Focus();
            else if (e.KeyCode == Keys.Escape)
                btnClose.Focus();
        }
        /// <summary>
        /// Sorts the selected rows into those with a DebitNoteNumber and those without, warns about
        /// the second group, then opens the update dialog with the first. For example, three rows
        /// with one blank number give a one-line warning and a dialog holding two numbers. With
        /// nothing selected the click does nothing.
        /// </summary>
        private void btnUpdatePurchaseLedgerShow_Click(object sender, EventArgs e)
        {
            var debitNoteNumbers = new List<string>();
            var invalidEntries = new List<string>(); // To track entries without DebitNoteNumber
            var selectedItems = sfPurchaseReturnLedgerdataGrid.SelectedItems;
            if (selectedItems != null && selectedItems.Count > 0)
            {


                foreach (var item in selectedItems)
                {
                    if (item != null)
                    {
                        // The property accessor reads values by property name from whatever object
                        // type is bound to the grid.
                        var propertyProvider = sfPurchaseReturnLedgerdataGrid.View.GetPropertyAccessProvider();

                        var debitNoteNumber = propertyProvider.GetValue(item, "DebitNoteNumber")?.ToString();
                        // ReturnNumber is used only to name rows that have no debit note number.
                        var returnNumber = propertyProvider.GetValue(item, "ReturnNumber")?.ToString();

                        if (!string.IsNullOrWhiteSpace(debitNoteNumber))
                        {
                            // Blank or whitespace-only numbers count as missing.
                            debitNoteNumbers.Add(debitNoteNumber);
                        }
                        else
                        {
                            // Collect identifiers for display purposes (ReturnNumber or a placeholder)
                            invalidEntries.Add(string.IsNullOrWhiteSpace(returnNumber) ? "Unknown Entry" : returnNumber);
                        }
                    }
                }


                // All missing rows are listed in one message box rather than one box per row.
                if (invalidEntries.Count > 0)
                {
                    // Show all missing entries in a single message box
                    string missingEntriesMessage = "Following entries do not have Debit Note Numbers and will not be updated:\n\n" +
                        string.Join("\n", invalidEntries);

                    MessageBox.Show(missingEntriesMessage, "Missing Debit Note Numbers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The dialog opens only when at least one usable number exists.
                if (debitNoteNumbers.Count > 0)
                {
                    // Open the next form with valid DebitNoteNumbers
                    var frmUpdatePurchase = new frmUpdatePurchaseReturnBill(debitNoteNumbers);
                    // ShowDialog blocks until the dialog closes, so the refresh that follows sees
                    // any changes it saved.
                    frmUpdatePurchase.ShowDialog();
                    btnSearch_Click(sender, e);
                }
                else
                {
                    // Shown when every selected row lacked a number.
                    MessageBox.Show("No valid entries to update.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Posts the Tally voucher number together with its debit note number and tenant to the
        /// API. It returns a Task so CreateVoucher can await it, and on success it reloads the
        /// grid. Unlike the search request, it serializes with Newtonsoft.
        /// </summary>
        private async Task UpdateVoucherBillTallyLedger(int VoucherNumber, string DebitNoteNumber, int TenantID)
        {

            var request = new UpdateVoucherNumberInPurchaseBillReturnRequest
            {
                DebitNoteNumber = DebitNoteNumber,
                VoucherNumber = VoucherNumber,
                TenantID = TenantID

            };
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    string APIName = "/Api/UpdateVoucherNumberInPurchaseBillReturn";
                    string URL = TallyHelperMethods.DataURL + APIName;
                    string json = JsonConvert.SerializeObject(request);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await client.PostAsync(URL, content);

                    // On failure the status code is shown and the grid is not reloaded.
                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();

                        // The success message comes before the reload, which runs without being
                        // awaited.
                        MessageBox.Show("Voucher Bill is Updated Successfully..");
                        LoadPurchaseBillsReturnBetweenDates();

                    }
                    else
                    {
                        MessageBox.Show("Failed to update data: " + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported here and not passed back to CreateVoucher.
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens the vendor-ledger dialog for at most one selected row, passing a VendorID-to-name
        /// map and a name prefix.
        /// </summary>
        private void btnUpdateVendorLedgerShow_Click_1(object sender, EventArgs e)
        {
            var VendorList = new Dictionary<int, string>();
            var selectedItems = sfPurchaseReturnLedgerdataGrid.SelectedItems;
            // With more than one row selected, only a message is shown and no dialog opens.
            if (selectedItems.Count > 1)
            {
                MessageBox.Show("Please select only one rows ..");
            }
            else
            {
                string vendorName = string.Empty;
                // With no rows selected the dialog still opens, with an empty map and an empty
                // prefix.
                if (selectedItems != null && selectedItems.Count > 0)
                {

                    foreach (var item in selectedItems)
                    {
                        if (item != null)
                        {
                            var propertyProvider = sfPurchaseReturnLedgerdataGrid.View.GetPropertyAccessProvider();
                            // Convert.ToInt32 turns a null value into 0.
                            int VendorID = Convert.ToInt32(propertyProvider.GetValue(item, "VendorID"));
                            vendorName = propertyProvider.GetValue(item, "VendorName")?.ToString() ?? string.Empty;
                            VendorList.Add(VendorID, vendorName);
                        }
                    }
                }
                string vendorNamePrefix = string.Empty;
                // The prefix is the first four characters only when the name is longer than three;
                // "Acme Traders" gives "Acme", while "Abc" gives an empty prefix.
                if (vendorName.Length > 3)
                {
                    vendorNamePrefix = vendorName.Substring(0, 4);
                }
                var frmUpdateVendor = new frmUpdateVendorLedger(VendorList, vendorNamePrefix);
                frmUpdateVendor.ShowDialog();
                // Runs after the modal dialog closes, so the grid shows any ledger changes.
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Sends exactly one selected row to CreateVoucher after checking both of its ledger names;
        /// any selection size other than one only shows a message.
        /// </summary>
        private void btnCreateVoucher_Click(object sender, EventArgs e)
        {
            var selectedItems = sfPurchaseReturnLedgerdataGrid.SelectedItems;
            if (selectedItems.Count > 1)
            {
                MessageBox.Show("Please select only one rows ..");
            }
            else
            {
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    foreach (var item in selectedItems)
                    {
                        // The flag is reset for each row, so one row's failed check cannot affect
                        // another.
                        bool isvalid = true;
                        if (item != null)
                        {

                            var propertyProvider = sfPurchaseReturnLedgerdataGrid.View.GetPropertyAccessProvider();

                            string debitNoteNumber = propertyProvider.GetValue(item, "DebitNoteNumber")?.ToString();
                            string purchaseDate = propertyProvider.GetValue(item, "ReturnDate")?.ToString();
                            // TryParse leaves 0 in the output when the value is null or cannot be
                            // parsed, so a missing tax or amount goes to Tally as 0.
                            double.TryParse(propertyProvider.GetValue(item, "Total_IGST")?.ToString(), out var IGSTAmount);
                            double.TryParse(propertyProvider.GetValue(item, "Total_SGST")?.ToString(), out var SGSTAmount);
                            double.TryParse(propertyProvider.GetValue(item, "Total_CGST")?.ToString(), out var CGSTAmount);
                            double.TryParse(propertyProvider.GetValue(item, "RoundOff")?.ToString(), out var RoundOff);
                            double.TryParse(propertyProvider.GetValue(item, "PurchaseAmount")?.ToString(), out var PurchaseAmount);
                            double.TryParse(propertyProvider.GetValue(item, "PartyLedgerAmount")?.ToString(), out var PartyLedgerAmount);
                            string PurchaseLedgerName = propertyProvider.GetValue(item, "PurchaseLedgerName")?.ToString();
                            string VendorLedgerName = propertyProvider.GetValue(item, "VendorLedgerName")?.ToString();
                            // When the row is not this type, the cast gives null and the item list
                            // falls back to an empty list.
                            PurchaseBillsReturnForTallyData selectedData = item as PurchaseBillsReturnForTallyData;
                            List<PurchaseBillReturnDetailData> itemList = selectedData?.purchaseBillReturnDetailList ?? new List<PurchaseBillReturnDetailData>();

                            // Both ledger names are required; a blank in either one skips the row
                            // with a message naming its debit note number.
                            if (string.IsNullOrWhiteSpace(PurchaseLedgerName) || string.IsNullOrWhiteSpace(VendorLedgerName))
                            {
                                isvalid = false;
                            }
                            if (isvalid)
                                CreateVoucher(debitNoteNumber, purchaseDate, IGSTAmount, SGSTAmount, CGSTAmount, RoundOff, VendorLedgerName, PurchaseAmount, PurchaseLedgerName, PartyLedgerAmount, itemList);
                            else
                                MessageBox.Show("Skipped MRN: " + debitNoteNumber + " due to missing ledger names.");
                        }
                    }
                    // CreateVoucher is async void and is not awaited, so this refresh runs while
                    // the Tally request is still pending; a later reload follows a successful
                    // update.
                    btnSearch_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("No rows selected.");
                }
            }
        }

        /// <summary>
        /// Sends one purchase-return voucher to Tally and, if Tally reports it as created, stores
        /// Tally's voucher id against the debit note. Settings are read first, the date is
        /// adjusted, and JSON is built and converted to XML. The XML is posted, and the counters in
        /// the reply decide whether the API update runs.
        /// </summary>
        private async void CreateVoucher(string DebitNoteNumber, string ReturnDate, double IGSTAmount, double SGSTAmount, double CGSTAmount, double RoundOff, string VendorLedgerName, double PurchaseAmount, string PurchaseLedgerName, double PartyLedgerAmount, List<PurchaseBillReturnDetailData> itemList)
        {
            // An empty debit note number stops here, before settings are read or Tally is called.
            if (DebitNoteNumber == string.Empty)
            {
                MessageBox.Show("Please Select Any Debit Note Number...");
                return;
            }
            string SVCURRENTCOMPANY = string.Empty;
            string TallyUrl = string.Empty;
            bool IsEducationMode = false;
            // Only the first Setting row is read; if the table has no rows, the company and URL
            // stay empty and the flag stays false, so the check below stops the call.
            using (var connection = GlobalConnection.GetConnection())
            {
                using (var command = GlobalConnection.GetCommand(connection))
                {
                    string query = "SELECT TallyCompanyName, IsEducationMode, TallyUrl FROM Setting LIMIT 1";
                    command.CommandText = query;
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            SVCURRENTCOMPANY = reader["TallyCompanyName"]?.ToString();
                            // Convert.ToBoolean accepts the stored column value, whether a number
                            // or text.
                            IsEducationMode = Convert.ToBoolean(reader["IsEducationMode"]);
                            TallyUrl = reader["TallyUrl"]?.ToString();
                        }
                    }
                }
            }
            // A voucher is only sent when education mode is on.
            if (!IsEducationMode)
            {
                MessageBox.Show("Voucher cannot be created because Tally's Education Mode is turned off. Please enable it and try again.", "Education Mode Off", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }


            // Parse and adjust the date to 1st of the same month
            string originalReturnDate = ReturnDate;
            // In education mode the date is moved to the first day of its month. For example,
            // 20261205 becomes 20261201.
            DateTime parsedDate = DateTime.ParseExact(originalReturnDate, "yyyyMMdd", null);
            // Reaching this line means IsEducationMode is true, so the date is moved to the first
            // day of its month.
            if (IsEducationMode)
                ReturnDate = new DateTime(parsedDate.Year, parsedDate.Month, 1).ToString("yyyyMMdd");
            else
            {
                ReturnDate = originalReturnDate;
            }
            // JsonStructure builds the voucher body from the amounts, ledgers, company, adjusted
            // date and item lines.
            var formattedJsonData = JsonStructure.PurchaseReturnVoucherWithInventoryJson(IGSTAmount, SGSTAmount, CGSTAmount, RoundOff, PurchaseLedgerName, VendorLedgerName, DebitNoteNumber, SVCURRENTCOMPANY, ReturnDate, PurchaseAmount, PartyLedgerAmount, itemList);
            JObject purchaseJsonObject = JObject.Parse(formattedJsonData);
            // Newtonsoft turns the JSON into XML under a root element named ENVELOPE, which is the
            // form sent to Tally.
            XDocument xmlDoc = JsonConvert.DeserializeXNode(purchaseJsonObject.ToString(), "ENVELOPE");
            string xmlRequest = xmlDoc.ToString();
            using (HttpClient client = new HttpClient())
            {
                var content = new StringContent(xmlRequest, Encoding.UTF8, "application/xml");
                try
                {
                    // The HTTP status is not checked; whatever body Tally returns is parsed, and a
                    // body that is not XML throws and is reported by the catch below.
                    HttpResponseMessage response = await client.PostAsync(TallyUrl, content);
                    string result = await response.Content.ReadAsStringAsync();
                    // The reply must have a RESPONSE root; any other root ends the method without
                    // an API update.
                    XDocument xmlResponse = XDocument.Parse(result);
                    // Extract values
                    XElement responseRoot = xmlResponse.Root;

                    // Ensure root is <RESPONSE>
                    if (responseRoot == null || responseRoot.Name != "RESPONSE")
                    {
                        MessageBox.Show("Invalid XML from Tally:");
                        return;
                    }

                    // Extract and parse values safely
                    int created = GlobalFunctions.TryParseInt(responseRoot.Element("CREATED")?.Value);
                    // Each counter is looked up as a child element of RESPONSE by name and
                    // converted by GlobalFunctions.TryParseInt.
                    int altered = GlobalFunctions.TryParseInt(responseRoot.Element("ALTERED")?.Value);
                    int deleted = GlobalFunctions.TryParseInt(responseRoot.Element("DELETED")?.Value);
                    int lastVchId = GlobalFunctions.TryParseInt(responseRoot.Element("LASTVCHID")?.Value);
                    int lastMid = GlobalFunctions.TryParseInt(responseRoot.Element("LASTMID")?.Value);
                    int combined = GlobalFunctions.TryParseInt(responseRoot.Element("COMBINED")?.Value);
                    int ignored = GlobalFunctions.TryParseInt(responseRoot.Element("IGNORED")?.Value);
                    int errors = GlobalFunctions.TryParseInt(responseRoot.Element("ERRORS")?.Value);
                    int cancelled = GlobalFunctions.TryParseInt(responseRoot.Element("CANCELLED")?.Value);
                    int exceptions = GlobalFunctions.TryParseInt(responseRoot.Element("EXCEPTIONS")?.Value);
                    // Format message
                    string message = $"CREATED   \t:  {created}\n" +
                                       $"ALTERED   \t:  {altered}\n" +
                                       $"DELETED   \t:  {deleted}\n" +
                                       $"LASTVCHID  \t: {lastVchId}\n" +
                                       $"LASTMID    \t: {lastMid}\n" +
                                       $"COMBINED   \t: {combined}\n" +
                                       $"IGNORED    \t: {ignored}\n" +
                                       $"ERRORS     \t: {errors}\n" +
                                       $"CANCELLED  \t: {cancelled}\n" +
                                       $"EXCEPTIONS \t:{exceptions}";
                    // Show message
                    MessageBox.Show(message, "Tally Response");
                    // The API update runs only when exactly one voucher was created and EXCEPTIONS
                    // is not 1. For example, CREATED 1, EXCEPTIONS 0 and LASTVCHID 57 record
                    // voucher 57 against the debit note.
                    if (created == 1 && exceptions!=1)
                    {
                        // The tenant passed is the logged-in tenant, the same one used for the
                        // search.
                        await UpdateVoucherBillTallyLedger(lastVchId, DebitNoteNumber, GlobalConnection.gLoggedTenantID);
                    }
                    else
                    {
                        // Tally's counters are shown just above, so the user can see why the
                        // update did not run.
                        MessageBox.Show("Update skipped due to exceptions or voucher not created.");
                    }
                }
                catch (Exception ex)
                {
                    // This catch covers the Tally request, the parsing of its reply and the
                    // awaited update call.
                    MessageBox.Show("XML Parsing error: " + ex.Message);
                }
            }

        }


        /// <summary>
        /// The button's DialogResult is also Cancel, so when the form is shown as a dialog a click
        /// closes it that way too.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
