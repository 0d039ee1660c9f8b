/*
 * Runs the main window. On load it asks for a one-time registration, marked only by a flag file,
 * and then a login dialog. After a successful login it fills the header and footer labels and
 * moves the action buttons into ribbon tabs. The ledger button posts an export request to
 * TallyHelperMethods.TallyURL, converts the XML reply to JSON, shows the ledgers in the left grid
 * and posts each one to the data API; the right grid reloads ledgers for the logged tenant from
 * that API. The voucher buttons first pull the tenant's purchase or sale setting from the API into
 * local SQLite tables, then open a search form only if a row for that tenant exists locally.
 * GlobalConnection.gLoggedTenantID and the TallyHelperMethods globals are the shared state these
 * methods read.
 */
using System;
using System.Collections.Generic;
using Syncfusion.WinForms.Controls;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using TallyZalroRen;
using Newtonsoft.Json;
using System.Text;
using Newtonsoft.Json.Linq;
using Syncfusion.Windows.Forms.Tools;
using static TallyZalroRen.frmSearchSale;
using Microsoft.Data.Sqlite;

namespace TallyZalroRen
{
    public partial class MainPage : Form
    {
        /// <summary>
        /// Message shown by each guarded click handler when GlobalFunctions.checkIsTallyRunning
        /// returns false.
        /// </summary>
        string TallyNotRunningMsg = "Tally Is Not Running..Please Check..";
        /// <summary>
        /// Registration is recorded only by this file existing in the startup folder.
        /// IsUserRegistered never reads its contents, so deleting the file brings the registration
        /// dialog back on the next start.
        /// </summary>
        private readonly string registrationFlagPath = Path.Combine(Application.StartupPath, "user.flag");


        public MainPage()
        {
            InitializeComponent();
            // The buttons are created by InitializeComponent, so they can only be hidden after it.
            // They stay hidden on the form surface until AddRibbon has hosted them in ribbon tabs
            // and shows them again.
            SetButtonsEnable(false);
        }
        /// <summary>
        /// Rewrites the header and footer labels over the designer text and sets the status icons.
        /// The click handlers call it before their checks, so the icon shows the state at the
        /// moment of the click.
        /// </summary>
        private void PrintStatusBar()
        {
            lblProjectTitle.Text = "ZalroRen Tally Utility";
            // Keeps the window caption equal to the title label.
            this.Text = lblProjectTitle.Text;

            // The company and user fields come from TallyHelperMethods globals. Load calls this
            // method only after the login dialog has returned OK.
            lblCompanyName.Text = TallyHelperMethods.gCompanyName;
            lblCompanyAddress.Text = TallyHelperMethods.gCompanyAddress;

            lblDalvolixCompanyName.Text = "DALVOLIX Technologies PVT LTD";
            lblDalvolixCompanyAddress.Text = "Unit 1, Example House, Sample Road, Springfield 000000";

            lblFooter.Text = "USER: [" + TallyHelperMethods.gLoggedUserCode + " : " + TallyHelperMethods.gLoggedUserName + "]";
            lblVersion.Text = "Version 1.0.1,  Release Date: 06.08.2025";

            // Both icons start hidden in the designer. After this line exactly one is visible:
            // green when the check returns true, red otherwise.
            bool isTallyRunning = GlobalFunctions.checkIsTallyRunning();
            picTallyStatusGreen.Visible = isTallyRunning;
            picTallyStatusRed.Visible = !isTallyRunning;
        }
        private void SaveUserAsRegistered()
        {
            // Overwrites any existing flag file. The text written is never read back in this
            // class.
            File.WriteAllText(registrationFlagPath, "true");
        }

        private bool IsUserRegistered()
        {
            return File.Exists(registrationFlagPath);
        }

        private void MainPage_Load(object sender, EventArgs e)
        {
            // Makes the counter and pager strips visible before any data has been loaded.
            numericUpDownTally.Visible = true;
            panelgridTallybottom.Visible = true;
            numericUpDownDataAPI.Visible = true;
            panelgridDataAPI.Visible = true;

            //--Adjust Panel LEFT AND RIGHT
            panelLeft.Width = panelCenter.Width / 2;
            // Both side panels get half of panelCenter's width by integer division. An odd width
            // such as 1287 gives 643 to each panel and leaves one pixel unused.
            panelRight.Width = panelCenter.Width / 2;

            //--Create Local SQLite Database
            GlobalConnection.CreateSQLiteDatabase();
            //--Check First Time User Registration
            if (!IsUserRegistered())
            {
                // The local database is created just before this, so it exists before
                // registration, login and the later setting lookups use it. Any dialog result
                // other than OK exits without writing the flag, so the same dialog appears again
                // on the next start.
                using (frmRegistration frmNew = new frmRegistration())
                {
                    if (frmNew.ShowDialog() == DialogResult.OK)
                    {
                        SaveUserAsRegistered();  // Save after successful registration
                    }
                    else
                    {
                        MessageBox.Show("Registration is required. Application will now exit.");
                        // Application.Exit returns to this method, so the return is needed to stop
                        // Load from going on to the login dialog.
                        Application.Exit();  // Exit if registration cancelled
                        return;
                    }
                }
            }
            //--Login User 
            using (frmLogin frmNew = new frmLogin())
            {
                // The login dialog runs on every start, after registration. Any result other than
                // OK ends the application before the labels and ribbon are built.
                if (frmNew.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    Application.Exit();  // Exit if login cancelled
                    return;
                }
            }

            // Labels and ribbon are set up only after a successful login, because PrintStatusBar
            // reads the logged-in user fields and AddRibbon makes the hidden buttons visible.
            PrintStatusBar();
            AddRibbon();
        }

        private void btnUpdateTallyLedgers_Click(object sender, EventArgs e)
        {
            // The running check is taken before PrintStatusBar, which repeats the check to set the
            // icons. The decision below uses this first value.
            bool isTallyRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if ( ! isTallyRunning)
            {
                MessageBox.Show(TallyNotRunningMsg);
                return;
            }
            else
            {
                // The task is discarded so the click returns at once. CreateOrUpdateTallyLedger
                // reports every failure itself and keeps the button disabled until it finishes.
                _ = CreateOrUpdateTallyLedger();
            }
        }

        private void btnRefreshTallyData_Click(object sender, EventArgs e)
        {
            bool isTallyRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if (!isTallyRunning)
            {
                MessageBox.Show(TallyNotRunningMsg);
                return;
            }
            else
            {
                // Same path as the update button. The refresh reloads the left grid through
                // CreateOrUpdateTallyLedger with its default PostAPI of true, so each ledger is
                // also posted to the data API.
                _ = CreateOrUpdateTallyLedger();
            }
        }
        /// <summary>
        /// Fetches every ledger from TallyHelperMethods.TallyURL, fills the left grid and, when
        /// PostAPI is true, sends each ledger to the data API. It returns true only when the whole
        /// list was read and every post succeeded. Before each false return it shows a message and
        /// re-enables the update button.
        /// </summary>
        public async Task<bool> CreateOrUpdateTallyLedger(bool PostAPI = true)
        {
            // Disabled while the method runs so that repeated clicks cannot start overlapping
            // loads. Each return path below sets it back to true.
            btnUpdateTallyLedgers.Enabled = false;
            try
            {
                // Export request for the Ledger collection, sent as the body of an HTTP POST.
                string xmlRequest = @"<ENVELOPE>
                                        <HEADER>
                                            <VERSION>1</VERSION>
                                            <TALLYREQUEST>Export</TALLYREQUEST>
                                            <TYPE>Collection</TYPE>
                                            <ID>Ledger</ID>
                                        </HEADER>
                                        <BODY>
                                            <DESC>
                                                <STATICVARIABLES>
                                                    <SVEXPORTFORMAT>$$SysName:JSON</SVEXPORTFORMAT>
                                                </STATICVARIABLES>
                                            </DESC>
                                        </BODY>
                                    </ENVELOPE>";

                using (HttpClient client = new HttpClient())
                {
                    StringContent content = new StringContent(xmlRequest, Encoding.UTF8, "application/xml");
                    HttpResponseMessage response = await client.PostAsync(TallyHelperMethods.TallyURL, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string xmlResponse = await response.Content.ReadAsStringAsync();

                        // Parse XML to JSON

                        XmlDocument doc = new XmlDocument();
                        // The reply is read as XML. A body that is not well-formed makes LoadXml
                        // throw, and the catch below handles it.
                        doc.LoadXml(xmlResponse);
                        // Json.NET turns XML attributes into keys prefixed with @ and element text
                        // into #text. That is why the lookups below use @NAME, @TYPE and #text.
                        string jsonText = JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented);

                        JObject jsonObject = JObject.Parse(jsonText);
                        // Each step uses ?., so a missing level anywhere along ENVELOPE, BODY,
                        // DATA, COLLECTION or LEDGER gives null instead of throwing.
                        var ledgers = jsonObject["ENVELOPE"]?["BODY"]?["DATA"]?["COLLECTION"]?["LEDGER"];

                        if (ledgers == null)
                        {
                            System.Windows.Forms.MessageBox.Show("No ledger data found in response.");
                            btnUpdateTallyLedgers.Enabled = true;
                            return false;
                        }

                        List<DataAPIModel.GetLedgerTallyData> dataList = new List<DataAPIModel.GetLedgerTallyData>();

                        // Maximum is set before Value so that Value stays within range. With no
                        // ledgers, both are 0.
                        int totalCount = ledgers.Count();
                        int currentCount = 0;
                        numericUpDownTally.Maximum = totalCount;
                        numericUpDownTally.Value = 0;
                        numericUpDownTally.Visible = true;
                        lblCountTallyData.Visible = true;

                        foreach (var ledger in ledgers)
                        {

                            // The counter and label move forward once per ledger. For example,
                            // with 3 ledgers the label shows 1/3, then 2/3, then 3/3.
                            currentCount++;
                            numericUpDownTally.Value = currentCount;
                            lblCountTallyData.Text = $"{currentCount}/{totalCount}";

                            // Missing attributes or child elements give null strings rather than
                            // errors. Each ledger is tagged with the logged tenant, so the API
                            // receives that tenant's ID with every ledger.
                            DataAPIModel.LEDGER ledgerData = new DataAPIModel.LEDGER
                            {
                                NAME = ledger["@NAME"]?.ToString(),
                                RESERVEDNAME = ledger["@RESERVEDNAME"]?.ToString(),
                                PARENT = new DataAPIModel.PARENT
                                {
                                    TYPE = ledger["PARENT"]?["@TYPE"]?.ToString(),
                                    text = ledger["PARENT"]?["#text"]?.ToString(),
                                },
                                CLOSINGBALANCE = new DataAPIModel.CLOSINGBALANCE
                                {
                                    TYPE = ledger["CLOSINGBALANCE"]?["@TYPE"]?.ToString(),
                                    text = ledger["CLOSINGBALANCE"]?["#text"]?.ToString(),
                                },
                                TenantID = GlobalConnection.gLoggedTenantID
                            };

                            // Only the name, parent text and closing balance text go into the grid
                            // row.
                            dataList.Add(new DataAPIModel.GetLedgerTallyData()
                            {
                                LedgerName = ledgerData.NAME,
                                ParentName = ledgerData.PARENT.text,
                                ClosingBalanceValue = ledgerData.CLOSINGBALANCE.text
                            });

                            if (PostAPI)
                            {
                                string strURL = TallyHelperMethods.DataURL + "/Api/InsertOrUpdateLedger";
                                // Ledgers are posted one at a time and each is awaited before the
                                // next. A failed post is shown and stops the upload.
                                var ledgerResponse = await PostTallyLedgerToAPIAsync(strURL, ledgerData);
                                // On failure the loop stops before the grid is rebound, so the
                                // left grid keeps whatever it showed before this run.
                                if (!ledgerResponse.Success)
                                {
                                    System.Windows.Forms.MessageBox.Show(ledgerResponse.Message);
                                    btnUpdateTallyLedgers.Enabled = true;
                                    return false;
                                }
                            }
                        }

                        // The pager holds the full list and the grid binds to its paged view. For
                        // example, 120 ledgers show as pages of 50, 50 and 20.
                        sfTallyDataPager.DataSource = dataList;
                        sfTallyDataPager.PageSize = 50;
                        DataGridTallyData.DataSource = sfTallyDataPager.PagedSource;
                        // Column widths are applied after binding, because the grid's columns are
                        // indexed only once rows are bound.
                        SettingOfDataGridTallyDataColumns();

                        btnUpdateTallyLedgers.Enabled = true;
                        progressBar.Visible = false;

                        panelgridTallybottom.Visible = true;
                        return true;

                    }
                    else
                    {
                        // Reached on a non-success HTTP status. The grid and counter are not
                        // changed.
                        System.Windows.Forms.MessageBox.Show("Failed to get response from Tally.");
                        btnUpdateTallyLedgers.Enabled = true;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers network failures, malformed XML and any error thrown while setting up the
                // grid.
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message);
                btnUpdateTallyLedgers.Enabled = true;
                return false;
            }
        }

        #region Post API
        /// <summary>
        /// Sends one ledger as JSON and returns the server's reply as a TallyLedgerResponse.
        /// Exceptions become a response with Success false and the exception text, so callers only
        /// need to check Success.
        /// </summary>
        public static async Task<DataAPIModel.TallyLedgerResponse> PostTallyLedgerToAPIAsync(string URL, DataAPIModel.LEDGER request)
        {
            var responseTally = new DataAPIModel.TallyLedgerResponse();
            try
            {

                using (HttpClient httpClient = new HttpClient())
                {
                    // The whole LEDGER object is serialized, including its TenantID and its parent
                    // and closing balance parts.
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await httpClient.PostAsync(URL, content);
                    // The body is read before the status check so that the text of a failing reply
                    // can be put into Message.
                    string resultContent = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        // On a success status, Success and Message come from whatever the server
                        // put in the body.
                        responseTally = Newtonsoft.Json.JsonConvert.DeserializeObject<DataAPIModel.TallyLedgerResponse>(resultContent);
                    }
                    else
                    {
                        responseTally.Message = "API Error: " + resultContent;
                        responseTally.Success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                responseTally.Message = "Exception: " + ex.Message;
                responseTally.Success = false;
            }
            return responseTally;
        }
        #endregion
        #region DataGridTallyData Handling Methods
        /// <summary>
        /// Splits half of panelCenter's width across the three ledger columns at 35, 35 and 29
        /// percent. With a 1287-wide panel, half is 643, which gives 225, 225 and 186. Integer math
        /// truncates, so the columns fill slightly less than the half.
        /// </summary>
        public void SettingOfDataGridTallyDataColumns()
        {
            int panelWidth = panelCenter.Width;
            panelWidth = panelWidth / 2;
            int columnWidth1 = panelWidth * 35 / 100;
            int columnWidth2 = panelWidth * 29 / 100;

            DataGridTallyData.Columns[0].Width = columnWidth1;
            DataGridTallyData.Columns[1].Width = columnWidth1;
            DataGridTallyData.Columns[2].Width = columnWidth2;

            // User column resizing is turned off after the widths are set, so the computed widths
            // are kept.
            DataGridTallyData.AllowResizingColumns = false;
            DataGridTallyData.Style.ProgressBarStyle.ForegroundColor = System.Drawing.Color.CadetBlue;
            // These handlers supply the cell text and the Status colouring for the left grid.
            DataGridTallyData.QueryImageCellStyle += this.DataGridTallyData_QueryImageCellStyle;
            DataGridTallyData.QueryCellStyle += this.DataGridTallyData_QueryCellStyle;
            DataGridTallyData.AllowDraggingColumns = true;
        }

        private void DataGridTallyData_QueryCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
        {
            // Only a column mapped to Status is coloured: green for the exact text Active, red for
            // any other text.
            if (e.Column.MappingName == "Status")
            {
                if (e.DisplayText.ToString() == "Active")
                    e.Style.TextColor = System.Drawing.Color.Green;
                else
                    e.Style.TextColor = System.Drawing.Color.Red;
            }
        }
        private void DataGridTallyData_QueryImageCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryImageCellStyleEventArgs e)
        {
            // The record is cast to GetLedgerTallyData, the row type bound in
            // CreateOrUpdateTallyLedger. DisplayText is set only for the three ledger columns.
            DataAPIModel.GetLedgerTallyData record = (DataAPIModel.GetLedgerTallyData)e.Record;

            if (e.Column.MappingName == "LedgerName")
            {
                e.DisplayText = record.LedgerName.ToString();
            }
            else if (e.Column.MappingName == "ParentName")
            {
                e.DisplayText = record.ParentName.ToString();
            }
            else if (e.Column.MappingName == "ClosingBalanceValue")
            {
                e.DisplayText = record.ClosingBalanceValue.ToString();
            }
        }

        #endregion

        #region btnRefresh API Data
        private void btnRefreshDataAPI_Click(object sender, EventArgs e)
        {
            // Column sizing runs only after a successful load. FetchAndDisplayLedgerDataFromAPI
            // returns false whenever the grid was not rebound.
            var isFetchAPIData = FetchAndDisplayLedgerDataFromAPI();
            if (isFetchAPIData)
            {
                SettingOfDataGridAPIDataColumns();
            }
        }
        /// <summary>
        /// Sizes the API grid from panelRight's width. The first column gets width 0, which hides
        /// it, and the other three get 32, 32 and 35 percent. For a 616-wide panel that is 197, 197
        /// and 215.
        /// </summary>
        public void SettingOfDataGridAPIDataColumns()
        {
            int panelWidth = panelRight.Width;
            int columnWidth1 = panelWidth * 32 / 100;
            int columnWidth2 = panelWidth * 35 / 100;

            sfDataAPIGrid.Columns[0].Width = 0;
            sfDataAPIGrid.Columns[1].Width = columnWidth1;
            sfDataAPIGrid.Columns[2].Width = columnWidth1;
            sfDataAPIGrid.Columns[3].Width = columnWidth2;

            sfDataAPIGrid.AllowResizingColumns = false;
            sfDataAPIGrid.Style.ProgressBarStyle.ForegroundColor = System.Drawing.Color.CadetBlue;
            sfDataAPIGrid.QueryImageCellStyle += this.DataGridApiData_QueryImageCellStyle;
            sfDataAPIGrid.QueryCellStyle += this.DataGridApiData_QueryCellStyle;
        }
        /// <summary>
        /// Uses the same Status colouring rule as the left grid.
        /// </summary>
        private void DataGridApiData_QueryCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
        {
            if (e.Column.MappingName == "Status")
            {
                if (e.DisplayText.ToString() == "Active")
                    e.Style.TextColor = Color.Green;
                else
                    e.Style.TextColor = Color.Red;
            }
        }

        /// <summary>
        /// Mirrors the left grid's display-text handler, casting each API row to
        /// GetLedgerTallyData.
        /// </summary>
        private void DataGridApiData_QueryImageCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryImageCellStyleEventArgs e)
        {
            DataAPIModel.GetLedgerTallyData record = (DataAPIModel.GetLedgerTallyData)e.Record;

            if (e.Column.MappingName == "LedgerName")
            {
                e.DisplayText = record.LedgerName.ToString();
            }
            else if (e.Column.MappingName == "ParentName")
            {
                e.DisplayText = record.ParentName.ToString();
            }
            else if (e.Column.MappingName == "ClosingBalanceValue")
            {
                e.DisplayText = record.ClosingBalanceValue.ToString();
            }
        }
        /// <summary>
        /// Posts the logged tenant's ID to /Api/ListOfTallyLedger and binds the returned ledger
        /// list to the right grid through its pager. It runs synchronously: .Result blocks the UI
        /// thread until the reply arrives. It returns true only when a list was received and bound.
        /// </summary>
        public bool FetchAndDisplayLedgerDataFromAPI()
        {
            bool dataFilled = false;
            var responseTally = new DataAPIModel.TallyLedgerResponse();
            string strMethod = "/Api/ListOfTallyLedger";
            string strURL = TallyHelperMethods.DataURL + strMethod;

            try
            {
                using (var client = new HttpClient())
                {

                    // The request body is a JSON object that carries only TenantID.
                    var requestData = new { TenantID = GlobalConnection.gLoggedTenantID };
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(requestData);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = client.PostAsync(strURL, content).Result;

                    // A non-success status is reported with its code, and the grid is left
                    // unchanged.
                    if (!response.IsSuccessStatusCode)
                    {
                        System.Windows.Forms.MessageBox.Show("Server returned error: " + response.StatusCode.ToString());
                        return false;
                    }

                    string resultContent = response.Content.ReadAsStringAsync().Result;
                    responseTally = Newtonsoft.Json.JsonConvert.DeserializeObject<DataAPIModel.TallyLedgerResponse>(resultContent);


                    // A null reply or a null list returns false without a message. An empty list
                    // still binds and returns true.
                    if (responseTally != null && responseTally.ListOfLedgerData != null)
                    {
                        int totalCount = responseTally.ListOfLedgerData.Count;
                        int currentCount = 0;

                        numericUpDownDataAPI.Visible = true;
                        numericUpDownDataAPI.ReadOnly = true;
                        numericUpDownDataAPI.Minimum = 0;
                        // Maximum is set before Value so that the count stays in range. With an
                        // empty list, both are 0.
                        numericUpDownDataAPI.Maximum = totalCount;
                        numericUpDownDataAPI.Value = 0;
                        numericUpDownDataAPI.Refresh();

                        List<DataAPIModel.LedgerData> dataList = new List<DataAPIModel.LedgerData>();

                        foreach (var ledger in responseTally.ListOfLedgerData)
                        {
                            currentCount++;
                            numericUpDownDataAPI.Value = currentCount;
                            // Refresh repaints the counter during the loop, because the UI thread
                            // is busy here and would not repaint it otherwise.
                            numericUpDownDataAPI.Refresh();

                            DataAPIModel.LedgerData sr = new DataAPIModel.LedgerData()
                            {
                                LedgerName = ledger.LedgerName,
                                ParentName = ledger.ParentName,
                                ClosingBalanceValue = ledger.ClosingBalanceValue,
                            };
                            dataList.Add(sr);


                        }

                        // The pager is bound to the list taken directly from the reply, with 50
                        // rows per page, and the grid shows the current page.
                        sfDataAPIPager.DataSource = responseTally.ListOfLedgerData;
                        sfDataAPIPager.PageSize = 50;
                        sfDataAPIGrid.DataSource = sfDataAPIPager.PagedSource;
                        dataFilled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Including the URL lets the user see which address failed.
                MessageBox.Show("Error Message : " + ex.Message + Environment.NewLine + "Error URL : " + strURL);
            }
            return dataFilled;
        }
        #endregion

        #region Ribbon Methods
        /// <summary>
        /// Builds four ribbon tabs and moves the designer-placed buttons into them. Each button is
        /// wrapped in a ToolStripControlHost on a ToolStripEx that belongs to its tab. Load calls
        /// this method once, after login.
        /// </summary>
        private void AddRibbon()
        {
            ToolStripTabItem config = new ToolStripTabItem { Text = "Configuration" };
            ToolStripEx toolStrip1 = new ToolStripEx();
            ToolStripControlHost toolStripControlHost1 = new ToolStripControlHost(btnSetting);
            toolStrip1.Items.Add(toolStripControlHost1);
            config.Panel.Controls.Add(toolStrip1);


            ToolStripTabItem purchaseVoucherTab = new ToolStripTabItem { Text = "Voucher Setting" };
            ToolStripEx toolStrip2 = new ToolStripEx();
            ToolStripControlHost toolStripControlHost2 = new ToolStripControlHost(btnPurchaseSetting);
            ToolStripControlHost toolStripControlHost3 = new ToolStripControlHost(btnSaleSetting);
            toolStrip2.Items.Add(toolStripControlHost2);
            toolStrip2.Items.Add(toolStripControlHost3);
            purchaseVoucherTab.Panel.Controls.Add(toolStrip2);


            ToolStripTabItem tallyLedger = new ToolStripTabItem { Text = "Tally Ledger" };
            ToolStripEx toolStrip3 = new ToolStripEx();
            ToolStripControlHost toolStripControlHost4 = new ToolStripControlHost(btnUpdateTallyLedgers);
            toolStrip3.Items.Add(toolStripControlHost4);
            tallyLedger.Panel.Controls.Add(toolStrip3);

            ToolStripTabItem returnBill = new ToolStripTabItem { Text = "Return Voucher" };
            ToolStripEx toolStrip4 = new ToolStripEx();
            ToolStripControlHost toolStripControlHost5 = new ToolStripControlHost(btnPurchaseReturnBill);
            ToolStripControlHost toolStripControlHost6 = new ToolStripControlHost(btnSaleReturnBill);
            toolStrip4.Items.Add(toolStripControlHost5);
            toolStrip4.Items.Add(toolStripControlHost6);
            returnBill.Panel.Controls.Add(toolStrip4);

            // Tabs appear in the order they are added here. Return Voucher therefore comes before
            // Tally Ledger, even though it is built after it.
            ribbonControlAdv1.Header.AddMainItem(config);
            ribbonControlAdv1.Header.AddMainItem(purchaseVoucherTab);
            ribbonControlAdv1.Header.AddMainItem(returnBill);
            ribbonControlAdv1.Header.AddMainItem(tallyLedger);

            this.Controls.Add(ribbonControlAdv1);
            ribbonControlAdv1.Refresh();
            // Now that the buttons sit inside the ribbon tabs, they are made visible again.
            SetButtonsEnable();
        }
        /// <summary>
        /// Sets Visible for the six action buttons. False hides them; the default, true, shows
        /// them.
        /// </summary>
        private void SetButtonsEnable(bool enable = true)
        {
            btnSetting.Visible = enable;
            btnPurchaseSetting.Visible = enable;
            btnSaleSetting.Visible = enable;
            btnUpdateTallyLedgers.Visible = enable;
            btnPurchaseReturnBill.Visible = enable;
            btnSaleReturnBill.Visible = enable;
        }
        private void btnSetting_Click(object sender, EventArgs e)
        {
            bool isTallyRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if (!isTallyRunning)
            {
                MessageBox.Show(TallyNotRunningMsg);
                return;
            }

            // The settings dialog is modal and is disposed when it closes.
            using (frmSettings setting = new frmSettings())
                setting.ShowDialog();
        }
        // Ye function button click pe "await" use kar raha hai, isliye async hai
        private async void btnPurchaseReturnBill_Click(object sender, EventArgs e)
        {
            // Same gate as the other voucher buttons. First the running check, then a positive
            // tenant ID, then a fresh pull of the setting, and finally the local count decides
            // what opens.
            bool isRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if (!isRunning)
            {
                MessageBox.Show(TallyNotRunningMsg);
                return;
            }

            int tenantId = GlobalConnection.gLoggedTenantID;

            // Tenant ID zero ya invalid to nahi hai
            if (tenantId <= 0)
            {
                MessageBox.Show("Tenant ID not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The wait cursor is restored in finally on every path out of the try.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // API fetch aur dobara database se data uthao before showing form
                await FetchAndSavePurchaseSettingToSQLite(tenantId);

                // Setting hai ya nahi, fresh check
                int count = 0;
                // The count reads the local table after the fetch. The fetch reports its own
                // errors and does not throw, so after a failed download, rows saved earlier still
                // let the form open.
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM PurchaseSetting WHERE TenantID = @TenantID";
                    cmd.Parameters.AddWithValue("@TenantID", tenantId);
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }

                // Any row for the tenant opens the purchase return search form modally.
                if (count > 0)
                {
                    frmSearchPurchaseReturnBillVoucher frm = new frmSearchPurchaseReturnBillVoucher();
                    frm.ShowDialog();
                }
                else
                {
                    // Show error aur user ko website kholne ka option do
                    DialogResult result = MessageBox.Show(
                        "Purchase setting not found. Do you want to open the website to create it?",
                        "Purchase Setting",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        // UseShellExecute below lets the shell open this address in the default
                        // browser.
                        string url = "https://accounts-portal.example/Shop/PurchaseSetting";
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private async void btnSaleReturnBill_Click(object sender, EventArgs e)
        {
            // Follows the purchase return flow, but uses the sale setting and the Sale_Ledger
            // table.
            bool isRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if (!isRunning)
            {
                MessageBox.Show(TallyNotRunningMsg);
                return;
            }

            int tenantId = GlobalConnection.gLoggedTenantID;

            if (tenantId <= 0)
            {
                MessageBox.Show("Tenant ID not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // FetchAndSaveSaleSetting never deletes local rows. A setting saved on an earlier
                // run therefore still counts here, even if the server now reports none.
                await FetchAndSaveSaleSetting(tenantId);


                // Check if local Sale_Ledger table is empty
                int count = 0;
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM Sale_Ledger WHERE TenantID = @TenantID";
                    cmd.Parameters.AddWithValue("@TenantID", tenantId);
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }

                // Any row for the tenant opens the sale return search form modally.
                if (count > 0)
                {
                    // setting mili to hi form show karo
                    frmSearchSaleReturnBillVoucher frm = new frmSearchSaleReturnBillVoucher();
                    frm.ShowDialog();
                }
                else
                {
                    // Setting nahi mili, message + browser open
                    DialogResult result = MessageBox.Show(
                        "Sale setting not found. Do you want to open the website to configure it?",
                        "Sale Setting Missing",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        string url = "https://accounts-portal.example/Shop/SaleSetting";
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true
                        });
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void MainPage_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing the main window ends the whole application, including any other open forms.
            // When Exit itself closes the window, it is not called again.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        private async void btnSaleSetting_Click(object sender, EventArgs e)
        {
            // Opens the sale search form after the same running, tenant and setting checks as the
            // sale return button.
            bool isRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if (!isRunning)
            {
                MessageBox.Show(TallyNotRunningMsg);
                return;
            }

            int tenantId = GlobalConnection.gLoggedTenantID;

            if (tenantId <= 0)
            {
                MessageBox.Show("Tenant ID not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                await FetchAndSaveSaleSetting(tenantId);


                // Check if local Sale_Ledger table is empty
                int count = 0;
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM Sale_Ledger WHERE TenantID = @TenantID";
                    cmd.Parameters.AddWithValue("@TenantID", tenantId);
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }

                if (count > 0)
                {
                    frmSearchSale frm = new frmSearchSale();
                    frm.ShowDialog();

                }
                else
                {
                    // Setting nahi mili, toh message + browser open
                    DialogResult result = MessageBox.Show(
                        "Sale setting not found. Do you want to open the website to configure it?",
                        "Sale Setting Missing",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        string url = "https://accounts-portal.example/Shop/SaleSetting";
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true
                        });
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Pulls the tenant's sale setting from /Api/GetSaleSetting and stores it in Sale_Ledger.
        /// Every outcome, exceptions included, ends in a message box rather than a throw, so
        /// callers go on to their own local count.
        /// </summary>
        private async Task FetchAndSaveSaleSetting(int tenantId)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string url = TallyHelperMethods.DataURL + "/Api/GetSaleSetting";
                    var requestData = new { TenantID = tenantId };
                    string json = JsonConvert.SerializeObject(requestData);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, content);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        var setting = JsonConvert.DeserializeObject<DataAPIModel.SaleSettingResponse>(result);

                        // The reply needs Code 200 in its body as well as a success HTTP status.
                        // Otherwise the user is told to configure the setting, and existing local
                        // rows stay in place.
                        if (setting != null && setting.Code == 200)
                        {
                            bool saved = SaveSaleSettingToSQLite(setting);

                            if (!saved)
                            {
                                MessageBox.Show("Could not save Sale setting. Please try again later.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Sale setting not found for your account. Please configure it on the website.", "Setting Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to fetch Sale setting from server. Status Code: " + response.StatusCode.ToString(), "API Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Something went wrong while fetching sale setting.\n\nDetails: " + ex.Message, "API Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one sale setting row. INSERT OR REPLACE overwrites a row that clashes on the
        /// table's key or a unique column. It returns false after showing the SQLite error.
        /// </summary>
        private bool SaveSaleSettingToSQLite(DataAPIModel.SaleSettingResponse data)
        {
            try
            {
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = @"
                                INSERT OR REPLACE INTO Sale_Ledger 
                                (Sale_LedgerID, Sale_Name, TenantID, IGST_ID, IGST_Name, CGST_ID, CGST_Name, SGST_ID, SGST_Name)
                                VALUES 
                                (@Sale_LedgerID, @Sale_Name, @TenantID, @IGST_ID, @IGST_Name, @CGST_ID, @CGST_Name, @SGST_ID, @SGST_Name);";
                    cmd.Parameters.Clear();

                    // The response's SaleSettingID is stored in the Sale_LedgerID column.
                    cmd.Parameters.AddWithValue("@Sale_LedgerID", data.SaleSettingID);
                    cmd.Parameters.AddWithValue("@Sale_Name", data.SaleName ?? "");
                    cmd.Parameters.AddWithValue("@TenantID", data.TenantID);
                    // Missing tax ledger IDs are stored as 0 and missing names as empty strings.
                    cmd.Parameters.AddWithValue("@IGST_ID", data.IGST_ID ?? 0);
                    cmd.Parameters.AddWithValue("@IGST_Name", data.IGST_Name ?? "");
                    cmd.Parameters.AddWithValue("@CGST_ID", data.CGST_ID ?? 0);
                    cmd.Parameters.AddWithValue("@CGST_Name", data.CGST_Name ?? "");
                    cmd.Parameters.AddWithValue("@SGST_ID", data.SGST_ID ?? 0);
                    cmd.Parameters.AddWithValue("@SGST_Name", data.SGST_Name ?? "");

                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQLite Save Error: " + ex.Message);
                return false;
            }
        }
        #region Purchases ledger
        // Ye function button click pe "await" use kar raha hai, isliye async hai
        private async void btnPurchaseSetting_Click(object sender, EventArgs e)
        {
            // Opens the purchase bill search form once checkIsTallyRunning passes, the tenant ID
            // is positive and, after a fresh pull, a purchase setting for the tenant exists
            // locally.
            bool isRunning = GlobalFunctions.checkIsTallyRunning();
            PrintStatusBar();

            if (!isRunning)
            {
                MessageBox.Show(TallyNotRunningMsg); // Tally nahi chal raha
                return;
            }

            int tenantId = GlobalConnection.gLoggedTenantID;
            if (tenantId <= 0)
            {
                MessageBox.Show("Tenant ID not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // API se data fetch karo
                await FetchAndSavePurchaseSettingToSQLite(tenantId);

                // Database se fresh count check karo
                int count = 0;
                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM PurchaseSetting WHERE TenantID = @TenantID";
                    cmd.Parameters.AddWithValue("@TenantID", tenantId);
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }

                if (count > 0)
                {
                    // Any row for the tenant opens the purchase search form modally.
                    frmSearchPurchaseBill frm = new frmSearchPurchaseBill();
                    frm.ShowDialog();
                }
                else
                {
                    // Error dikhao, aur website kholne ka option do
                    DialogResult result = MessageBox.Show(
                        "Purchase setting not found. Do you want to open the website to create it?",
                        "Purchase Setting",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        string url = "https://accounts-portal.example/Shop/PurchaseSetting";
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Koi error aaye toh pakad ke batao, crash nahi hoga
                MessageBox.Show("Error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default; // Cursor wapas normal karo, hamesha
            }
        }

        /// <summary>
        /// Fetches the tenant's purchase setting from /Api/GetPurchaseSetting and mirrors it into
        /// the local tables. A positive reply is saved; a negative one removes the tenant's saved
        /// setting. Network and HTTP failures only show a message and leave the local rows
        /// unchanged.
        /// </summary>
        private async Task FetchAndSavePurchaseSettingToSQLite(int tenantId)
        {
            if (tenantId <= 0)
            {
                MessageBox.Show("Tenant ID not found."); // Invalid tenant id ka check
                return;
            }

            string apiUrl = TallyHelperMethods.DataURL + "/Api/GetPurchaseSetting";
            var requestData = new { TenantID = tenantId };

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string json = JsonConvert.SerializeObject(requestData);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(apiUrl, content);
                    // Any non-2xx status throws here and is reported by the catch below. Both the
                    // save and the delete are then skipped.
                    response.EnsureSuccessStatusCode();

                    string jsonResponse = await response.Content.ReadAsStringAsync();

                    var purchaseSetting = JsonConvert.DeserializeObject<DataAPIModel.PurchaseSettingResponse>(jsonResponse);

                    // Success is a string compared case-insensitively with true, so True and TRUE
                    // both pass. A null Success fails the test and takes the delete branch.
                    if (purchaseSetting != null && purchaseSetting.Success?.ToLower() == "true")
                    {
                        bool isSaved = SavePurchaseSettingToSQLite(purchaseSetting);
                        // A false return means that either validation rejected the data or the
                        // SQLite write failed. No rows are removed here in either case.
                        if (!isSaved)
                        {
                            MessageBox.Show("Could not save purchase setting. Please try again later.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        using (SqliteConnection conn = GlobalConnection.GetConnection())
                        using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                        {
                            // The tenant's header rows are deleted first, so the next statement
                            // sees their detail rows as orphans.
                            cmd.CommandText = "DELETE FROM PurchaseSetting WHERE TenantID = @TenantID";
                            cmd.Parameters.AddWithValue("@TenantID", tenantId);
                            cmd.ExecuteNonQuery();

                            // Removes detail rows whose PurchaseSettingID no longer has a header
                            // row for any tenant, not only for this one.
                            cmd.CommandText = "DELETE FROM PurchaseSetting_Detail WHERE PurchaseSettingID NOT IN (SELECT PurchaseSettingID FROM PurchaseSetting)";
                            cmd.ExecuteNonQuery();
                        }

                        MessageBox.Show("No purchase setting found for your account.", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Something went wrong while fetching purchase setting.\n\nDetails: " + ex.Message, "API Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates a purchase setting, then writes its header with INSERT OR REPLACE and each
        /// usable detail line with INSERT OR IGNORE. It returns false without a message when
        /// validation fails, or after showing the error when SQLite throws.
        /// </summary>
        private bool SavePurchaseSettingToSQLite(DataAPIModel.PurchaseSettingResponse data)
        {
            try
            {

                // Check if data is valid (not 'undefined' or junk)
                if (data.PurchaseSettingID == 0 ||
                    data.TenantID == 0 ||
                    data.PurchaseSettingDetailList == null ||
                    data.PurchaseSettingDetailList.All(d =>
                        !d.LedgerID.HasValue || string.IsNullOrWhiteSpace(d.LedgerName)))
                {
                    // The data is rejected when the ID or tenant is 0, the detail list is null, or
                    // no detail has both a LedgerID and a non-blank name. An empty list is
                    // rejected too, because All returns true for it. For example, details (null,
                    // Cash) and (5, blank) are both unusable, so nothing is written.
                    return false;
                }


                using (SqliteConnection conn = GlobalConnection.GetConnection())
                using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
                {
                    // Header fields with null IDs are stored as 0 and null names as empty strings.
                    cmd.CommandText = @"INSERT OR REPLACE INTO PurchaseSetting 
                                 (PurchaseSettingID, TenantID, IGST_ID, IGST_Name, CGST_ID, CGST_Name, 
                                  SGST_ID, SGST_Name, ROUND_OFF_ID, ROUND_OFF_Name)
                                  VALUES
                                 (@PurchaseSettingID, @TenantID, @IGST_ID, @IGST_Name, @CGST_ID, 
                                  @CGST_Name, @SGST_ID, @SGST_Name, @ROUND_OFF_ID, @ROUND_OFF_Name);";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@PurchaseSettingID", data.PurchaseSettingID);
                    cmd.Parameters.AddWithValue("@TenantID", data.TenantID);
                    cmd.Parameters.AddWithValue("@IGST_ID", data.IGST_ID ?? 0);
                    cmd.Parameters.AddWithValue("@IGST_Name", data.IGST_Name ?? "");
                    cmd.Parameters.AddWithValue("@CGST_ID", data.CGST_ID ?? 0);
                    cmd.Parameters.AddWithValue("@CGST_Name", data.CGST_Name ?? "");
                    cmd.Parameters.AddWithValue("@SGST_ID", data.SGST_ID ?? 0);
                    cmd.Parameters.AddWithValue("@SGST_Name", data.SGST_Name ?? "");
                    cmd.Parameters.AddWithValue("@ROUND_OFF_ID", data.RoundOff_ID ?? 0);
                    cmd.Parameters.AddWithValue("@ROUND_OFF_Name", data.RoundOff_Name ?? "");

                    cmd.ExecuteNonQuery();

                    // PurchaseSetting_Detail table insert
                    if (data.PurchaseSettingDetailList != null && data.PurchaseSettingDetailList.Count > 0)
                    {
                        // The statements run one at a time with no transaction. An exception
                        // partway through leaves the header and any earlier details already
                        // written before the catch returns false.
                        foreach (var detail in data.PurchaseSettingDetailList)
                        {
                            // Only insert if LedgerID and LedgerName are valid
                            if (!detail.LedgerID.HasValue || string.IsNullOrWhiteSpace(detail.LedgerName))
                                continue;

                            // INSERT OR IGNORE skips a detail that clashes with an existing key or
                            // unique column, so the existing row keeps its values. Detail rows
                            // that are not in this reply are not removed.
                            cmd.CommandText = @"INSERT OR IGNORE INTO PurchaseSetting_Detail 
                                 (Ledger_ID, Ledger_Name, PurchaseSettingID)
                                 VALUES (@LedgerID, @LedgerName, @PurchaseSettingID);";

                            // The shared command still holds the previous statement's parameters,
                            // so they are cleared before this detail's values are bound.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LedgerID", detail.LedgerID ?? 0);
                            cmd.Parameters.AddWithValue("@LedgerName", detail.LedgerName ?? "");
                            cmd.Parameters.AddWithValue("@PurchaseSettingID", data.PurchaseSettingID);

                            cmd.ExecuteNonQuery();
                        }
                    }

                    conn.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQLite Save Error: " + ex.Message);
                return false;
            }
        }

        #endregion
        #endregion
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Ends the application. MainPage_FormClosing then runs with the ApplicationExitCall
            // reason.
            Application.Exit();
        }
    }
}
