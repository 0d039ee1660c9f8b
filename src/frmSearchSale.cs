/*
 * Lists sale bills for a date range and turns one chosen bill into a Tally voucher. Load builds
 * the grid columns and sets the date pickers to the current financial year, and Search posts the
 * range and tenant to the SaleBillsForTally web API and binds the returned list to the grid.
 * Create Voucher reads one selected row. CreateVoucher then takes the Tally company, mode and URL
 * plus the sales ledger from the local database, turns JSON from JsonStructure into an XML
 * ENVELOPE and posts it to Tally. When Tally reports one voucher created,
 * UpdateVoucherBillTallyLedger stores the returned voucher id through the web API and reloads the
 * grid.
 */
using static TallyZalroRen.DataAPIModel;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.Input;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Data.Common;
using System.Linq;
using TallyDataExchange;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Application = System.Windows.Forms.Application;

namespace TallyZalroRen
{
    /// <summary>
    /// State is shared only through the grid, the two date pickers and
    /// GlobalConnection.gLoggedTenantID; each HTTP call in the form creates and disposes its own
    /// HttpClient.
    /// </summary>
    public class frmSearchSale : Form
    {
        public frmSearchSale()
        {
            InitializeComponent();
        }
        #region Event

        private void frmSearchSale_Load(object sender, EventArgs e)
        {
            // Columns are built here rather than in the constructor because their widths come from
            // the form's width.
            SettingOfLedgerDataGridDataColumns();
            SetFinancialYearDatesAndSearch();
        }

        /// <summary>
        /// Only fills the two pickers; no search runs here, so the grid stays empty until Search is
        /// clicked.
        /// </summary>
        private void SetFinancialYearDatesAndSearch()
        {
            var (fyStart, fyEnd) = SetFinancialDate.GetCurrentFinancialYearDates();

            sfDateTimeFrom.Value = fyStart;
            sfDateTimeTo.Value = fyEnd;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadSaleBillsBetweenDates(); //---changed 16-06-2025 use aggregate data coming from server
        }

        /// <summary>
        /// Posts the picked range and the logged-in tenant to SaleBillsForTally and binds
        /// SaleBillList to the grid. Being async void, it cannot be awaited: the Search click and
        /// UpdateVoucherBillTallyLedger return while the request is still running, and every
        /// failure is shown here in a message box rather than thrown.
        /// </summary>
        private async void LoadSaleBillsBetweenDates(bool? refresh = false)
        {
            // Create the data request object
            var data = new SaleBillsForTallyRequest
            {
                DateFrom = Convert.ToDateTime(sfDateTimeFrom.Value),
                DateTill = Convert.ToDateTime(sfDateTimeTo.Value),
                TenantID = GlobalConnection.gLoggedTenantID
            };

            // Create an anonymous object with string dates
            var request = new
            {
                DateFrom = data.DateFrom.ToShortDateString(),
                DateTill = data.DateTill.ToShortDateString(),
                data.TenantID
            };

            // The request carries the dates as ToShortDateString text, so the day/month order sent
            // follows the current culture of the machine.
            using (var client = new HttpClient())
            {
                try
                {
                    string APIName = "/Api/SaleBillsForTally";
                    string URL = TallyHelperMethods.DataURL + APIName;

                    // Serialize the anonymous object to JSON
                    string json = System.Text.Json.JsonSerializer.Serialize(request);

                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(URL, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();

                        // Deserialize the response
                        SaleBillFilterResponse SaleResponse = JsonConvert.DeserializeObject<SaleBillFilterResponse>(result);

                        // refresh is false for Search clicks, so a reply with Success false shows
                        // a message and leaves the grid unchanged; the refresh call after a
                        // voucher update binds SaleBillList whatever Success says. A null refresh
                        // takes the same path as true.
                        if (refresh == false)
                        {
                            if (SaleResponse.Success)
                            {
                                sfSaleLedgerdataGrid.DataSource = SaleResponse.SaleBillList;
                            }
                            else
                            {
                                MessageBox.Show("No data received.");
                            }
                        }
                        else
                            sfSaleLedgerdataGrid.DataSource = SaleResponse.SaleBillList;
                    }
                    else
                    {
                        // A non-success status code leaves the grid as it was and shows only the
                        // code.
                        MessageBox.Show("Failed to fetch data: " + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }

        #endregion        

        #region Syncfusion DataGrid setting
        /// <summary>
        /// Builds the columns by hand, with auto-generation off, so only the listed fields show, in
        /// this order. Widths are percentages of the form width after integer division: at 1244
        /// pixels, 4, 6, 8, 10 and 12 percent give 49, 74, 99, 124 and 149.
        /// </summary>
        public void SettingOfLedgerDataGridDataColumns()
        {
            sfSaleLedgerdataGrid.AutoGenerateColumns = false;
            // Clearing first stops a second call from adding every column twice.
            sfSaleLedgerdataGrid.Columns.Clear();

            int groupWidthFull = this.Width;
            int colWidthXSmall = groupWidthFull * 4 / 100;
            int colWidthSmall = groupWidthFull * 6 / 100;
            int colWidthMedium = groupWidthFull * 8 / 100;
            int colWidthLarge = groupWidthFull * 10 / 100;
            int colWidthXLarge = groupWidthFull * 12 / 100;


            // Checkbox column with a header box for selecting all rows; the 14 logical units are
            // scaled to the screen DPI, e.g. 21 pixels at 150 percent.
            sfSaleLedgerdataGrid.Columns.Add(new GridCheckBoxSelectorColumn
            {
                MappingName = "Selected",
                HeaderText = "",
                AllowCheckBoxOnHeader = true,
                Width = colWidthXSmall,
                CheckBoxSize = new Size((int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14f), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(14f))
            });

            // Width 0 hides the bill id but keeps it bound, so btnSaleCreateVoucher_Click can
            // still read SaleBillID from the row.
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "SaleBillID",
                HeaderText = "Sale Bill ID",
                Width = 0,
            });

            // Each MappingName is also the property name that the buttons pass to
            // GetPropertyAccessProvider().GetValue and that QueryImageCellStyle matches on, so
            // renaming one here breaks those reads.
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "TaxInvoiceNumber",
                HeaderText = "Invoice Number",
                Width = colWidthLarge,
            });

            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "SaleDate",
                HeaderText = "Sale Date",
                Width = colWidthMedium,
            });

            // Hidden with width 0 like SaleBillID; CreateVoucher takes its sales ledger from the
            // local Sale_Ledger table, not from this column.
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "SalesLedgerName",
                HeaderText = "Sales Ledger",
                Width = 0,
            });

            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "CustomerLedgerName",
                HeaderText = "Customer Ledger",
                Width = colWidthLarge,
            });
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "CustomerName",
                HeaderText = "Customer Name",
                Width = colWidthLarge,
            });
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "CustomerID",
                HeaderText = "Customer ID",
                Width = colWidthMedium,
            });


            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "TaxableAmount",
                HeaderText = "Taxable Amount",
                Width = colWidthMedium,
            });
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "NetPaid",
                HeaderText = "Net Paid",
                Width = colWidthMedium,
            });


            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "CGST_Amount",
                HeaderText = "CGST",
                Width = colWidthSmall,
            });
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "SGST_Amount",
                HeaderText = "SGST",
                Width = colWidthSmall,
            });
            sfSaleLedgerdataGrid.Columns.Add(new GridTextColumn()
            {
                MappingName = "IGST_Amount",
                HeaderText = "IGST",
                Width = colWidthSmall,
            });

            sfSaleLedgerdataGrid.AllowResizingColumns = true;

            sfSaleLedgerdataGrid.Style.ProgressBarStyle.ForegroundColor = System.Drawing.Color.CadetBlue;
            sfSaleLedgerdataGrid.QueryImageCellStyle += sfSaleLedgerdataGrid_QueryImageCellStyle;
            sfSaleLedgerdataGrid.QueryCellStyle += sfSaleLedgerdataGrid_QueryCellStyle;

            sfSaleLedgerdataGrid.SelectionController = new CustomSelectionController(sfSaleLedgerdataGrid);


        }

        private void sfSaleLedgerdataGrid_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {

            if (e.Column.MappingName == "Status")
            {
                e.Style.TextColor = e.DisplayText == "Active" ? System.Drawing.Color.Green : System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Sets each cell's display text directly from its SaleBillsForTallyData record. Nullable
        /// amounts and CustomerID show as empty text when null, and the checkbox column is left to
        /// the grid.
        /// </summary>
        private void sfSaleLedgerdataGrid_QueryImageCellStyle(object sender, QueryImageCellStyleEventArgs e)
        {
            SaleBillsForTallyData rowData = (SaleBillsForTallyData)e.Record;

            if (e.Column.MappingName == "Selected") return;

            if (e.Column.MappingName == "SaleBillID") e.DisplayText = rowData.SaleBillID.ToString();
            else if (e.Column.MappingName == "TaxInvoiceNumber") e.DisplayText = rowData.TaxInvoiceNumber;
            else if (e.Column.MappingName == "SaleDate") e.DisplayText = rowData.SaleDate;
            else if (e.Column.MappingName == "SalesLedgerName") e.DisplayText = rowData.SalesLedgerName;
            else if (e.Column.MappingName == "CustomerLedgerName") e.DisplayText = rowData.CustomerLedgerName;
            else if (e.Column.MappingName == "CustomerName") e.DisplayText = rowData.CustomerName;
            else if (e.Column.MappingName == "CustomerID") e.DisplayText = rowData.CustomerID?.ToString();
            else if (e.Column.MappingName == "TaxableAmount") e.DisplayText = rowData.TaxableAmount?.ToString();
            else if (e.Column.MappingName == "NetPaid") e.DisplayText = rowData.NetPaid?.ToString();
            else if (e.Column.MappingName == "CGST_Amount") e.DisplayText = rowData.CGST_Amount?.ToString();
            else if (e.Column.MappingName == "SGST_Amount") e.DisplayText = rowData.SGST_Amount?.ToString();
            else if (e.Column.MappingName == "IGST_Amount") e.DisplayText = rowData.IGST_Amount?.ToString();
        }


        #endregion

        #region General

        /// <summary>
        /// Enter moves on to the end date and Escape jumps to Close, for keyboard-only entry.
        /// </summary>
        private void sfDateTimeFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) sfDateTimeTo.Focus();
            else if (e.KeyCode == Keys.Escape) btnClose.Focus();
        }

        /// <summary>
        /// Stores the Tally voucher number against the sale bill through
        /// UpdateVoucherNumberInSaleBill. Errors are caught and shown here, so CreateVoucher's
        /// await never sees them.
        /// </summary>
        private async Task UpdateVoucherBillTallyLedger(int voucherNumber, int saleBillID, int tenantID)
        {

            var request = new UpdateVoucherNumberInSaleBillRequest
            {
                SaleBillID = saleBillID,
                VoucherNumber = voucherNumber,
                TenantID = tenantID
            };


            using (var client = new HttpClient())
            {
                try
                {
                    string APIName = "/Api/UpdateVoucherNumberInSaleBill";

                    string URL = TallyHelperMethods.DataURL + APIName;


                    var json = JsonConvert.SerializeObject(request);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(URL, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();

                        MessageBox.Show("Voucher Bill updated successfully in Sale Bill.");

                        // Reloads with refresh true so the grid shows the stored voucher; this
                        // call is not awaited, so the method finishes before the reload does.
                        LoadSaleBillsBetweenDates(true);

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

        #endregion

        #region Button


        /// <summary>
        /// Opens frmUpdateCustomer for the selected row, passing its CustomerID and CustomerName in
        /// a dictionary plus a search prefix.
        /// </summary>
        private void btnUpdateCustomerLedgerShow_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> customers = new Dictionary<int, string>();
            var selectedItems = sfSaleLedgerdataGrid.SelectedItems;
            // More than one row is rejected. With no row selected, the dialog still opens with an
            // empty dictionary and an empty keyword.
            if (selectedItems.Count > 1)
            {
                MessageBox.Show("Please select only one rows ..");
                return;
            }
            string customerName = string.Empty;

            if (selectedItems != null && selectedItems.Count > 0)
            {
                foreach (var selectedItem in selectedItems)
                {
                    if (selectedItem != null)
                    {
                        // Convert.ToInt32 returns 0 for a null CustomerID, and a null
                        // CustomerName becomes empty.
                        var customerProvider = sfSaleLedgerdataGrid.View.GetPropertyAccessProvider();
                        var customerID = Convert.ToInt32(customerProvider.GetValue(selectedItem, "CustomerID"));
                        customerName = customerProvider.GetValue(selectedItem, "CustomerName")?.ToString() ?? string.Empty;

                        customers.Add(customerID, customerName);
                    }
                }
            }

            //--- if customer have not right name then get from tally ledger automatically fetch customer data
            var searchKeyword = string.Empty;
            // The keyword is the first four characters of the name: "ABCD Traders" gives "ABCD",
            // while a name of three or fewer characters gives an empty keyword.
            if (customerName.Length > 3)
            {
                searchKeyword = customerName.Substring(0, 4);
            }
            frmUpdateCustomer frm = new frmUpdateCustomer(customers, searchKeyword);
            // ShowDialog blocks until the dialog closes, so the search that follows reloads rows
            // after any change made there.
            frm.ShowDialog();

            //--after update refresh data
            btnSearch_Click(sender, e);
        }

        private void btnUpdateSaleLedgerShow_Click(object sender, EventArgs e)
        {
            List<int> contractIDs = new List<int>();

            var selectedItems = sfSaleLedgerdataGrid.SelectedItems;

            if (selectedItems != null && selectedItems.Count > 0)
            {
                foreach (var selectedItem in selectedItems)
                {
                    if (selectedItem != null)
                    {
                        var provider = sfSaleLedgerdataGrid.View.GetPropertyAccessProvider();
                        var contractIDStr = provider.GetValue(selectedItem, "ContractID")?.ToString();

                        if (int.TryParse(contractIDStr, out int contractID))
                        {
                            contractIDs.Add(contractID);
                        }
                        else
                        {
                            MessageBox.Show("Invalid ContractID: " + contractIDStr);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Reads every value the voucher needs from exactly one selected row and hands them to
        /// CreateVoucher. Selecting none or several rows stops with a message.
        /// </summary>
        private async void btnSaleCreateVoucher_Click(object sender, EventArgs e)
        {
            var selectedItems = sfSaleLedgerdataGrid.SelectedItems;

            if (selectedItems == null || selectedItems.Count == 0)
            {
                MessageBox.Show("No row selected.");
                return;
            }

            if (selectedItems.Count > 1)
            {
                MessageBox.Show("Please select only one row.");
                return;
            }

            try
            {
                var selectedItem = selectedItems[0]; // Only one row allowed
                var provider = sfSaleLedgerdataGrid.View.GetPropertyAccessProvider();

                int saleBillID = Convert.ToInt32(provider.GetValue(selectedItem, "SaleBillID"));
                string invoiceNo = provider.GetValue(selectedItem, "TaxInvoiceNumber")?.ToString();
                var SaleDate = provider.GetValue(selectedItem, "SaleDate")?.ToString();  //--pehla format "dd/MM/yyyy"

                string format = "dd/MM/yyyy";
                DateTime dateTime;

                // On a failed parse dateTime keeps default(DateTime), year 1, and is still passed
                // on; CreateVoucher then builds a voucher date of 00010101.
                bool isValid = DateTime.TryParseExact(SaleDate, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);

                if (isValid)
                    Console.WriteLine("Parsed date: " + dateTime.ToString("dd/MM/yyyy"));
                else
                    Console.WriteLine("Invalid date format: " + SaleDate);


                // Each amount that is empty or not parseable in the current culture becomes 0
                // instead of stopping the voucher.
                double.TryParse(provider.GetValue(selectedItem, "IGST_Amount")?.ToString(), out double igst);
                double.TryParse(provider.GetValue(selectedItem, "CGST_Amount")?.ToString(), out double cgst);
                double.TryParse(provider.GetValue(selectedItem, "SGST_Amount")?.ToString(), out double sgst);
                double.TryParse(provider.GetValue(selectedItem, "NetPaid")?.ToString(), out double netPaid);
                double.TryParse(provider.GetValue(selectedItem, "TaxableAmount")?.ToString(), out double taxableAmount);

                // A null CustomerID becomes 0, while non-numeric text throws a FormatException
                // that the catch below reports.
                int customerID = Convert.ToInt32(provider.GetValue(selectedItem, "CustomerID")?.ToString());
                string customerLedgerName = provider.GetValue(selectedItem, "CustomerLedgerName")?.ToString();

                // itemList is null when the row is not a SaleBillsForTallyData, and it is passed
                // on as null.
                var saleBill = selectedItem as SaleBillsForTallyData;
                var itemList = saleBill?.saleBillDetailList;

                // A bill without a customer ledger is not sent to Tally; the user must set the
                // ledger first, for example through Update Customer Ledger.
                if (string.IsNullOrWhiteSpace(customerLedgerName))
                {
                    MessageBox.Show($"Skipped Bill ID: {saleBillID}. Missing Customer Ledger Name.");
                    return;
                }

                // CreateVoucher is awaited, so this try/catch also covers its settings read and
                // its post to Tally.
                await CreateVoucher(saleBillID, invoiceNo, dateTime, igst, cgst, sgst, netPaid, taxableAmount, customerID, customerLedgerName, itemList);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }


        /// <summary>
        /// Awaited by btnSaleCreateVoucher_Click, whose try/catch reports a failure of the settings
        /// read, the ledger read or the post to Tally; the parsing of Tally's reply is guarded here.
        /// </summary>
        private async Task CreateVoucher(int saleBillID, string invoiceNo, DateTime SaleDate, double igst, double cgst, double sgst, double netPaid, double taxableAmount, int customerID, string customerLedgerName, List<SaleBillDetailData> itemList)
        {
            // A SaleBillID cell that was null reaches here as 0 through Convert.ToInt32, so no
            // voucher is built for it.
            if (saleBillID == 0)
            {
                MessageBox.Show("Invalid Sale Bill ID.");
                return;
            }

            string SVCURRENTCOMPANY = string.Empty;
            string tallyUrl = string.Empty;
            string taxInvoiceDate = "";
            bool isEduMode = false;

            // Fetch settings from local DB
            using (var conn = GlobalConnection.GetConnection())
            {
                using (var cmd = GlobalConnection.GetCommand(conn))
                {
                    // Only the first Setting row is read. With no row at all, isEduMode stays
                    // false and the method returns at the mode check below.
                    cmd.CommandText = "SELECT TallyCompanyName, IsEducationMode, TallyUrl FROM Setting LIMIT 1";
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            SVCURRENTCOMPANY = reader["TallyCompanyName"]?.ToString();
                            // Convert.ToBoolean throws on a DBNull value or on text that is not a
                            // boolean, and the caller's catch reports it.
                            isEduMode = Convert.ToBoolean(reader["IsEducationMode"]);
                            tallyUrl = reader["TallyUrl"]?.ToString();
                        }
                    }
                }
            }



            // The voucher is created only while the stored IsEducationMode value is true.
            if (!isEduMode)
            {
                MessageBox.Show(
                    "Voucher cannot be created because Tally's Education Mode is turned off. " +
                    "Please enable it and try again.",
                    "Education Mode Off",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // isEduMode is true by this point, so the voucher date is the first day of the sale's
            // month in yyyyMMdd form: a sale on the 17th of a month gives the 1st of that month.
            taxInvoiceDate = isEduMode
    ? new DateTime(SaleDate.Year, SaleDate.Month, 1).ToString("yyyyMMdd")
    : SaleDate.ToString("yyyyMMdd");


            string salesLedgerName = string.Empty;

            // Fetch Sales Ledger from SQLite
            using (var conn = GlobalConnection.GetConnection())
            {
                using (var cmd = GlobalConnection.GetCommand(conn))
                {
                    // The first Sale_Ledger row supplies the sales ledger for every voucher; an
                    // empty or missing name stops the voucher with a message.
                    cmd.CommandText = "SELECT Sale_Name FROM Sale_Ledger LIMIT 1";
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                            salesLedgerName = reader["Sale_Name"]?.ToString();
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(salesLedgerName))
            {
                MessageBox.Show("Sales Ledger Name not configured in SQLite.");
                return;
            }


            // JsonStructure builds the voucher as JSON from the row values, both ledgers, the
            // month-start date and the Tally company name.
            string formattedJson = JsonStructure.SaleGenerateVoucherJson(saleBillID, invoiceNo, SaleDate, igst, cgst, sgst, netPaid, taxableAmount, customerID, salesLedgerName, customerLedgerName, taxInvoiceDate, SVCURRENTCOMPANY, itemList);


            // Parse the JSON and convert to XML
            var jsonObject = Newtonsoft.Json.Linq.JObject.Parse(formattedJson);
            // Tally expects the request as XML, so the JSON built by SaleGenerateVoucherJson is
            // turned into an XML document with ENVELOPE as its root element.
            var xmlDoc = Newtonsoft.Json.JsonConvert.DeserializeXNode(jsonObject.ToString(), "ENVELOPE");
            // The XML text becomes the body of the request to Tally.
            var xmlToSend = xmlDoc.ToString();

            // Send to Tally
            using (var client = new HttpClient())
            {
                var content = new StringContent(xmlToSend, Encoding.UTF8, "application/xml");
                // tallyUrl comes from the Setting row. If that table has no row, this posts to an
                // empty URL, and the HttpClient throws to the caller's catch before any reply is read.
                var response = await client.PostAsync(tallyUrl, content);

                // The body is read whatever the status code; a body that is not XML fails in
                // XDocument.Parse and ends in the parse-failure message below.
                string responseXml = await response.Content.ReadAsStringAsync();


                try
                {
                    XDocument responseDoc = XDocument.Parse(responseXml);
                    XElement root = responseDoc.Root;

                    // Each count is read from a direct child of the reply's root element and shown
                    // to the user in one message.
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

                    MessageBox.Show(message, "Tally Response");

                    // Success means exactly one voucher created and an EXCEPTIONS count other than
                    // 1. For example, CREATED 1 with EXCEPTIONS 0 stores LASTVCHID as the bill's
                    // voucher number, while CREATED 0 only shows a message.
                    if (created == 1 && exceptions != 1)
                    {

                        // Awaited inside this try, so the success message and the grid reload come
                        // after the Tally counts message.
                        await UpdateVoucherBillTallyLedger(lastVchId, saleBillID, GlobalConnection.gLoggedTenantID);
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
        /// Closing the form disposes its controls through Dispose below.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


        #region Designer
        //Setup
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSale));
            sfSaleLedgerdataGrid = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            panelTop = new System.Windows.Forms.Panel();
            btnClose = new Syncfusion.WinForms.Controls.SfButton();
            btnSaleCreateVoucher = new System.Windows.Forms.Button();
            btnUpdateCustomerLedgerShow = new System.Windows.Forms.Button();
            panelTopLeft = new System.Windows.Forms.Panel();
            labelDateTo = new System.Windows.Forms.Label();
            btnSearch = new System.Windows.Forms.Button();
            labelDatefrom = new System.Windows.Forms.Label();
            sfDateTimeFrom = new SfDateTimeEdit();
            sfDateTimeTo = new SfDateTimeEdit();
            panelCenter = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)sfSaleLedgerdataGrid).BeginInit();
            panelTop.SuspendLayout();
            panelTopLeft.SuspendLayout();
            panelCenter.SuspendLayout();
            SuspendLayout();
            // 
            // sfSaleLedgerdataGrid
            // 
            sfSaleLedgerdataGrid.AccessibleName = "Table";
            sfSaleLedgerdataGrid.AllowEditing = false;
            sfSaleLedgerdataGrid.AllowFiltering = true;
            sfSaleLedgerdataGrid.AllowResizingColumns = true;
            sfSaleLedgerdataGrid.AutoGenerateColumns = false;
            sfSaleLedgerdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            sfSaleLedgerdataGrid.Location = new System.Drawing.Point(0, 0);
            sfSaleLedgerdataGrid.Name = "sfSaleLedgerdataGrid";
            sfSaleLedgerdataGrid.PreviewRowHeight = 35;
            sfSaleLedgerdataGrid.SelectionMode = GridSelectionMode.Extended;
            sfSaleLedgerdataGrid.Size = new System.Drawing.Size(1244, 380);
            sfSaleLedgerdataGrid.TabIndex = 1;
            sfSaleLedgerdataGrid.Text = "sfDataGrid1";
            // 
            // panelTop
            // 
            panelTop.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            panelTop.Controls.Add(btnClose);
            panelTop.Controls.Add(btnSaleCreateVoucher);
            panelTop.Controls.Add(btnUpdateCustomerLedgerShow);
            panelTop.Controls.Add(panelTopLeft);
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(1244, 70);
            panelTop.TabIndex = 3;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.SystemColors.Info;
            btnClose.CanApplyTheme = false;
            btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClose.ForeColor = System.Drawing.Color.Black;
            btnClose.ImageSize = new System.Drawing.Size(32, 32);
            btnClose.Location = new System.Drawing.Point(1144, 0);
            btnClose.Margin = new System.Windows.Forms.Padding(2);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(100, 70);
            btnClose.Style.BackColor = System.Drawing.SystemColors.Info;
            btnClose.Style.FocusedBackColor = System.Drawing.Color.LightGray;
            btnClose.Style.FocusedForeColor = System.Drawing.Color.Honeydew;
            btnClose.Style.ForeColor = System.Drawing.Color.Black;
            btnClose.Style.HoverBackColor = System.Drawing.Color.DarkGray;
            btnClose.Style.HoverForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            btnClose.Style.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
            btnClose.Style.PressedBackColor = System.Drawing.Color.Gray;
            btnClose.Style.PressedForeColor = System.Drawing.Color.White;
            btnClose.TabIndex = 14;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnSaleCreateVoucher
            // 
            btnSaleCreateVoucher.BackColor = System.Drawing.Color.DarkViolet;
            btnSaleCreateVoucher.Dock = System.Windows.Forms.DockStyle.Left;
            btnSaleCreateVoucher.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSaleCreateVoucher.ForeColor = System.Drawing.Color.White;
            btnSaleCreateVoucher.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSaleCreateVoucher.Location = new System.Drawing.Point(826, 0);
            btnSaleCreateVoucher.Name = "btnSaleCreateVoucher";
            btnSaleCreateVoucher.Size = new System.Drawing.Size(143, 70);
            btnSaleCreateVoucher.TabIndex = 13;
            btnSaleCreateVoucher.Text = "Create &Voucher";
            btnSaleCreateVoucher.UseVisualStyleBackColor = false;
            btnSaleCreateVoucher.Click += btnSaleCreateVoucher_Click;
            // 
            // btnUpdateCustomerLedgerShow
            // 
            btnUpdateCustomerLedgerShow.BackColor = System.Drawing.Color.LightSeaGreen;
            btnUpdateCustomerLedgerShow.Dock = System.Windows.Forms.DockStyle.Left;
            btnUpdateCustomerLedgerShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnUpdateCustomerLedgerShow.ForeColor = System.Drawing.Color.White;
            btnUpdateCustomerLedgerShow.Location = new System.Drawing.Point(631, 0);
            btnUpdateCustomerLedgerShow.Name = "btnUpdateCustomerLedgerShow";
            btnUpdateCustomerLedgerShow.Size = new System.Drawing.Size(195, 70);
            btnUpdateCustomerLedgerShow.TabIndex = 11;
            btnUpdateCustomerLedgerShow.Text = " &Update Customer Ledger";
            btnUpdateCustomerLedgerShow.UseVisualStyleBackColor = false;
            btnUpdateCustomerLedgerShow.Click += btnUpdateCustomerLedgerShow_Click;
            // 
            // panelTopLeft
            // 
            panelTopLeft.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            panelTopLeft.Controls.Add(labelDateTo);
            panelTopLeft.Controls.Add(btnSearch);
            panelTopLeft.Controls.Add(labelDatefrom);
            panelTopLeft.Controls.Add(sfDateTimeFrom);
            panelTopLeft.Controls.Add(sfDateTimeTo);
            panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            panelTopLeft.Location = new System.Drawing.Point(0, 0);
            panelTopLeft.Name = "panelTopLeft";
            panelTopLeft.Size = new System.Drawing.Size(631, 70);
            panelTopLeft.TabIndex = 10;
            // 
            // labelDateTo
            // 
            labelDateTo.AutoSize = true;
            labelDateTo.Font = new System.Drawing.Font("Lucida Bright", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelDateTo.Location = new System.Drawing.Point(270, 22);
            labelDateTo.Name = "labelDateTo";
            labelDateTo.Size = new System.Drawing.Size(73, 18);
            labelDateTo.TabIndex = 4;
            labelDateTo.Text = "Date To";
            // 
            // btnSearch
            // 
            btnSearch.BackColor = System.Drawing.Color.Gray;
            btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSearch.ForeColor = System.Drawing.Color.White;
            btnSearch.Location = new System.Drawing.Point(492, 0);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(139, 70);
            btnSearch.TabIndex = 2;
            btnSearch.Text = " &Search";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += btnSearch_Click;
            // 
            // labelDatefrom
            // 
            labelDatefrom.AutoSize = true;
            labelDatefrom.Font = new System.Drawing.Font("Lucida Bright", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelDatefrom.Location = new System.Drawing.Point(20, 22);
            labelDatefrom.Name = "labelDatefrom";
            labelDatefrom.Size = new System.Drawing.Size(93, 18);
            labelDatefrom.TabIndex = 3;
            labelDatefrom.Text = "Date From";
            // 
            // sfDateTimeFrom
            // 
            sfDateTimeFrom.Cursor = System.Windows.Forms.Cursors.IBeam;
            sfDateTimeFrom.DateTimeIcon = null;
            sfDateTimeFrom.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate;
            sfDateTimeFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            sfDateTimeFrom.Location = new System.Drawing.Point(128, 14);
            sfDateTimeFrom.Name = "sfDateTimeFrom";
            sfDateTimeFrom.Size = new System.Drawing.Size(127, 34);
            sfDateTimeFrom.TabIndex = 0;
            sfDateTimeFrom.ToolTipText = "";
            sfDateTimeFrom.Value = new DateTime(2024, 4, 1, 0, 0, 0, 0);
            sfDateTimeFrom.KeyDown += sfDateTimeFrom_KeyDown;
            // 
            // sfDateTimeTo
            // 
            sfDateTimeTo.DateTimeIcon = null;
            sfDateTimeTo.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate;
            sfDateTimeTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            sfDateTimeTo.Location = new System.Drawing.Point(351, 15);
            sfDateTimeTo.Name = "sfDateTimeTo";
            sfDateTimeTo.Size = new System.Drawing.Size(127, 34);
            sfDateTimeTo.TabIndex = 1;
            sfDateTimeTo.ToolTipText = "";
            sfDateTimeTo.Value = new DateTime(2025, 3, 31, 0, 0, 0, 0);
            // 
            // panelCenter
            // 
            panelCenter.BackColor = System.Drawing.Color.White;
            panelCenter.Controls.Add(sfSaleLedgerdataGrid);
            panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            panelCenter.Location = new System.Drawing.Point(0, 70);
            panelCenter.Name = "panelCenter";
            panelCenter.Size = new System.Drawing.Size(1244, 380);
            panelCenter.TabIndex = 4;
            // 
            // frmSearchSale
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1244, 450);
            Controls.Add(panelCenter);
            Controls.Add(panelTop);
            MinimizeBox = false;
            Name = "frmSearchSale";
            Text = "Search Sale";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += frmSearchSale_Load;
            ((System.ComponentModel.ISupportInitialize)sfSaleLedgerdataGrid).EndInit();
            panelTop.ResumeLayout(false);
            panelTopLeft.ResumeLayout(false);
            panelTopLeft.PerformLayout();
            panelCenter.ResumeLayout(false);
            ResumeLayout(false);
        }


        /// <summary>
        /// Filled by LoadSaleBillsBetweenDates and read by the buttons through its property access
        /// provider. Extended selection lets several rows be picked, but the voucher and customer
        /// buttons accept only one.
        /// </summary>
        private SfDataGrid sfSaleLedgerdataGrid;
        private Panel panelTop;
        private Syncfusion.WinForms.Controls.SfButton btnClose;
        private Button btnSaleCreateVoucher;
        private Button btnUpdateCustomerLedgerShow;
        private Panel panelTopLeft;
        private Label labelDateTo;
        private Button btnSearch;
        private Label labelDatefrom;
        /// <summary>
        /// The date values set in InitializeComponent are replaced in Load by the current financial
        /// year.
        /// </summary>
        private SfDateTimeEdit sfDateTimeFrom;
        private SfDateTimeEdit sfDateTimeTo;
        private Panel panelCenter;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when one exists, then lets Form release the controls
        /// it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
