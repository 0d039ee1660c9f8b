/*
 * Runs the four voucher screens (purchase bills, sales, purchase returns and sale returns) end to
 * end from the main window. Each test logs in through MainWindowTests.LogIn and queues a Ui.When
 * handler for the search form, then clicks the main-window button that opens it. Inside the
 * handler the test searches, links ledgers through the update dialogs and posts the selected bill,
 * then sets a done flag. The test thread pumps messages until done, and Rethrow raises any assert
 * that failed inside a dialog. Other tests point TallyUrl at an unused port or at a local
 * HttpListener to check the error messages and the posted XML.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.WinForms.DataGrid;
using Xunit;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen.Tests
{
    /// <summary>
    /// The tests share Ui's static state and the data service at TallyHelperMethods.DataURL. They
    /// depend on the parallel runs being disabled in Ui.
    /// </summary>
    public class VoucherTests
    {
        /// <summary>The bill list the service gives now, as JSON, for the bill that has that value.</summary>
        static JToken ServiceBill(string call, string list, string key, object value)
        {
            var (from, till) = SetFinancialDate.GetCurrentFinancialYearDates();
            // Asks for the current financial year from SetFinancialDate, for tenant 1, the tenant
            // these tests log in as.
            var body = new { DateFrom = from.ToShortDateString(), DateTill = till.ToShortDateString(), TenantID = 1 };
            using (HttpClient client = new HttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                // Blocking on .Result keeps the helper synchronous. The reply must be a JSON
                // object whose list property holds the bills.
                string reply = client.PostAsync(TallyHelperMethods.DataURL + "/Api/" + call, content).Result.Content.ReadAsStringAsync().Result;
                // Both sides are compared as strings, so an int key such as 5002 matches the JSON
                // number 5002. First throws if no bill has that value.
                return JObject.Parse(reply)[list].First(bill => bill[key].ToString() == value.ToString());
            }
        }

        /// <summary>Once the dialog has listed the service's ledgers, picks one and updates.</summary>
        static bool Choose(Form dialog, string box, string ledger, string button)
        {
            ComboBox ledgers = Ui.Field<ComboBox>(dialog, box);
            // Returning false keeps the handler queued, so Ui retries it on each tick until the
            // dialog has loaded its ledgers.
            if (ledgers.Items.Count == 0) return false;
            // Only the first four characters of the preselected ledger are checked. A preselection
            // shorter than four characters throws here.
            Assert.Equal(ledger.Substring(0, 4), ledgers.Text.Substring(0, 4));
            ledgers.Text = ledger;
            Ui.Click(dialog, button);
            return true;
        }

        static void Search(Form form, SfDataGrid grid)
        {
            Ui.Click(form, "btnSearch");
            // Fails the test if no rows appear within Until's 15 seconds.
            Assert.True(Ui.Until(() => grid.Rows.Count > 0));
        }

        [Fact]
        public void PurchaseSettingOpensTheSearchWhereABillIsLinkedAndPostedToTally()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            bool done = false;
            // The whole scenario runs inside the handler, because the search form opens from the
            // main window and may be modal. The test thread only waits for done.
            Ui.When<frmSearchPurchaseBill>(form =>
            {
                // By the time the form shows, the purchase setting with this ledger must already
                // be saved locally.
                Assert.True(GlobalConnection.ExecuteSQliteSelectQuery("SELECT * FROM PurchaseSetting_Detail WHERE Ledger_Name = 'Purchase GST 12%'"));
                SfDataGrid grid = Ui.Field<SfDataGrid>(form, "sfLedgerdataGrid");
                // An end date too early for any of the service's bills must leave the grid empty.
                // Wait is used because an empty result has no visible end.
                Ui.Field<Syncfusion.WinForms.Input.SfDateTimeEdit>(form, "sfDateTimeTo").Value = new DateTime(2026, 4, 30);
                Ui.Click(form, "btnSearch");
                Ui.Wait(1000);
                Assert.Equal(0, grid.Rows.Count);
                Ui.Field<Syncfusion.WinForms.Input.SfDateTimeEdit>(form, "sfDateTimeTo").Value = new DateTime(2027, 3, 31);
                Search(form, grid);
                Func<object, bool> bill = row => ((PurchaseBillsForTallyData)row).MRN == "MRN-2611-002";

                // The refusal is only checked while the bill still lacks a purchase ledger. If the
                // ledger is already set, this step is skipped.
                if (Ui.Rows<PurchaseBillsForTallyData>(grid).Any(b => bill(b) && string.IsNullOrEmpty(b.PurchaseLedgerName)))
                {
                    Ui.Select(grid, bill);
                    Ui.Click(form, "btnCreateVoucher");
                    Assert.True(Ui.Said("Skipped MRN: MRN-2611-002 due to missing ledger names."));
                }

                Ui.Select(grid, bill);
                // Queued before the click that opens the dialog. Ui runs actions through
                // BeginInvoke, so the next tick can answer this dialog while this handler is still
                // running.
                Ui.When<frmUpdatePurchaseBill>(update =>
                {
                    Ui.Field<ListBox>(update, "lstPurchaseLedger").SelectedItem = "Purchase GST 18%";
                    Ui.Click(update, "btnUpdate");
                });
                Ui.Click(form, "btnUpdatePurchaseLedgerShow");
                // The grid only shows the change after the dialog closes, so the row is polled
                // until its ledger name matches.
                Assert.True(Ui.Until(() => Ui.Rows<PurchaseBillsForTallyData>(grid).Any(b => bill(b) && b.PurchaseLedgerName == "Purchase GST 18%")));

                Ui.Select(grid, bill);
                // Choose returns false until the ledgers load, so the dialog is retried on each
                // tick.
                Ui.When<frmUpdateVendorLedger>(update => Choose(update, "cmbVendorLedger", "Gupta Traders", "btnUpdateVendor"));
                Ui.Click(form, "btnUpdateVendorLedgerShow");
                Assert.True(Ui.Until(() => Ui.Rows<PurchaseBillsForTallyData>(grid).Any(b => bill(b) && b.VendorLedgerName == "Gupta Traders")));

                Ui.Select(grid, bill);
                Ui.Click(form, "btnCreateVoucher");
                Assert.True(Ui.Until(() => Ui.Said("Voucher Bill is Updated Successfully..")));
                // The summary must report exactly one voucher created.
                Assert.True(Ui.Said("CREATED   \t:  1"));
                form.Close();
                form.Dispose();
                done = true;
            });
            Ui.Click(main, "btnPurchaseSetting");
            // The result is not asserted here, so Rethrow can first report the real failure from
            // inside the dialog.
            Ui.Until(() => done, 60000);
            Ui.Rethrow();
            Assert.True(done);

            // A non-empty VoucherNumber at the service shows the post was recorded there, not only
            // reported in a message.
            Assert.NotEqual("", ServiceBill("PurchaseBillsForTally", "PurchaseBillList", "MRN", "MRN-2611-002")["VoucherNumber"].ToString());
            main.Dispose();
        }

        [Fact]
        public void SaleSettingOpensTheSearchWhereACustomerIsLinkedAndTheBillPosted()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            bool done = false;
            Ui.When<frmSearchSale>(form =>
            {
                Assert.True(GlobalConnection.ExecuteSQliteSelectQuery("SELECT * FROM Sale_Ledger WHERE Sale_Name = 'Sales GST 18%'"));
                SfDataGrid grid = Ui.Field<SfDataGrid>(form, "sfSaleLedgerdataGrid");
                Search(form, grid);
                Func<object, bool> bill = row => ((SaleBillsForTallyData)row).SaleBillID == 5002;

                // A customer with no name still opens the ledger choice, with no name to start from.
                Ui.Rows<SaleBillsForTallyData>(grid).First(b => bill(b)).CustomerName = null;
                Ui.Select(grid, bill);
                bool chosen = false;
                // The dialog only has to open, so it is closed without a choice.
                Ui.When<frmUpdateCustomer>(update => { chosen = true; update.Close(); });
                Ui.Click(form, "btnUpdateCustomerLedgerShow");
                // This holds right after the click only because the dialog runs modally inside the
                // click, which lets the timer tick answer it.
                Assert.True(chosen);
                // After the dialog closes, the row's customer name must be set again rather than
                // left null.
                Assert.True(Ui.Until(() => Ui.Rows<SaleBillsForTallyData>(grid).First(b => bill(b)).CustomerName != null));

                if (Ui.Rows<SaleBillsForTallyData>(grid).Any(b => bill(b) && string.IsNullOrEmpty(b.CustomerLedgerName)))
                {
                    Ui.Select(grid, bill);
                    Ui.Click(form, "btnSaleCreateVoucher");
                    // Posting without a customer ledger must be refused with this message.
                    Assert.True(Ui.Until(() => Ui.Said("Skipped Bill ID: 5002. Missing Customer Ledger Name.")));
                }

                Ui.Select(grid, bill);
                // The customer dialog uses the controls named cmbVendorLedger and btnUpdateVendor.
                Ui.When<frmUpdateCustomer>(update => Choose(update, "cmbVendorLedger", "Rao Stores", "btnUpdateVendor"));
                Ui.Click(form, "btnUpdateCustomerLedgerShow");
                Assert.True(Ui.Until(() => Ui.Rows<SaleBillsForTallyData>(grid).Any(b => bill(b) && b.CustomerLedgerName == "Rao Stores")));

                Ui.Select(grid, bill);
                Ui.Click(form, "btnSaleCreateVoucher");
                Assert.True(Ui.Until(() => Ui.Said("Voucher Bill updated successfully in Sale Bill.")));
                form.Close();
                form.Dispose();
                done = true;
            });
            Ui.Click(main, "btnSaleSetting");
            Ui.Until(() => done, 60000);
            Ui.Rethrow();
            Assert.True(done);

            // The int 5002 is passed as the key; ServiceBill compares values with ToString.
            Assert.NotEqual("", ServiceBill("SaleBillsForTally", "SaleBillList", "SaleBillID", 5002)["VoucherNumber"].ToString());
            main.Dispose();
        }

        [Fact]
        public void PurchaseReturnIsLinkedAndPostedAsADebitNote()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            bool done = false;
            Ui.When<frmSearchPurchaseReturnBillVoucher>(form =>
            {
                SfDataGrid grid = Ui.Field<SfDataGrid>(form, "sfPurchaseReturnLedgerdataGrid");
                Search(form, grid);
                Func<object, bool> bill = row => ((PurchaseBillsReturnForTallyData)row).DebitNoteNumber == "DN-2612-002";

                Ui.Select(grid, bill);
                // Returns link only a purchase ledger and a vendor ledger before posting.
                Ui.When<frmUpdatePurchaseReturnBill>(update =>
                {
                    Ui.Field<ListBox>(update, "lstPurchaseLedger").SelectedItem = "Purchase GST 12%";
                    Ui.Click(update, "btnUpdate");
                });
                Ui.Click(form, "btnUpdatePurchaseLedgerShow");
                Assert.True(Ui.Until(() => Ui.Rows<PurchaseBillsReturnForTallyData>(grid).Any(b => bill(b) && b.PurchaseLedgerName == "Purchase GST 12%")));

                Ui.Select(grid, bill);
                Ui.When<frmUpdateVendorLedger>(update => Choose(update, "cmbVendorLedger", "Gupta Traders", "btnUpdateVendor"));
                Ui.Click(form, "btnUpdateVendorLedgerShow");
                Assert.True(Ui.Until(() => Ui.Rows<PurchaseBillsReturnForTallyData>(grid).Any(b => bill(b) && b.VendorLedgerName == "Gupta Traders")));

                Ui.Select(grid, bill);
                Ui.Click(form, "btnCreateVoucher");
                Assert.True(Ui.Until(() => Ui.Said("Voucher Bill is Updated Successfully..")));
                form.Close();
                form.Dispose();
                done = true;
            });
            Ui.Click(main, "btnPurchaseReturnBill");
            Ui.Until(() => done, 60000);
            Ui.Rethrow();
            Assert.True(done);

            // A debit note counts as posted once the service holds a voucher number for it.
            Assert.NotEqual("", ServiceBill("ReturnedPurchaseBillsForTally", "PurchaseBillReturnList", "DebitNoteNumber", "DN-2612-002")["VoucherNumber"].ToString());
            main.Dispose();
        }

        [Fact]
        public void SaleReturnIsLinkedAndPostedAsACreditNote()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            bool done = false;
            Ui.When<frmSearchSaleReturnBillVoucher>(form =>
            {
                SfDataGrid grid = Ui.Field<SfDataGrid>(form, "sfSaleLedgerdataGrid");
                Search(form, grid);
                Func<object, bool> bill = row => ((SaleBillsReturnForTallyData)row).SaleBillReturnID == 7002;

                Ui.Select(grid, bill);
                // Sale returns only need the customer ledger before posting.
                Ui.When<frmUpdateCustomer>(update => Choose(update, "cmbVendorLedger", "Rao Stores", "btnUpdateVendor"));
                Ui.Click(form, "btnUpdateCustomerLedgerShow");
                Assert.True(Ui.Until(() => Ui.Rows<SaleBillsReturnForTallyData>(grid).Any(b => bill(b) && b.CustomerLedgerName == "Rao Stores")));

                Ui.Select(grid, bill);
                Ui.Click(form, "btnSaleCreateVoucher");
                Assert.True(Ui.Until(() => Ui.Said("Voucher Bill updated successfully in Sale Bill Return.")));
                form.Close();
                form.Dispose();
                done = true;
            });
            Ui.Click(main, "btnSaleReturnBill");
            Ui.Until(() => done, 60000);
            Ui.Rethrow();
            Assert.True(done);

            // The credit note is checked at the service by its return ID.
            Assert.NotEqual("", ServiceBill("ReturnedSaleBillsForTally", "SaleBillReturnList", "SaleBillReturnID", 7002)["VoucherNumber"].ToString());
            main.Dispose();
        }

        /// <summary>Opens the screen from the main window, searches, posts the bill and waits for the failure it reports.</summary>
        static void PostFails<T>(MainPage main, string screen, string grid, string post, Func<object, bool> bill, string said) where T : Form
        {
            bool done = false;
            // Cleared so that Said matches only this screen's message and not one left by an
            // earlier screen in the same test.
            Ui.Messages.Clear();
            Ui.When<T>(form =>
            {
                SfDataGrid rows = Ui.Field<SfDataGrid>(form, grid);
                Search(form, rows);
                Ui.Select(rows, bill);
                Ui.Click(form, post);
                // The form is closed only after the expected failure message has been recorded.
                Assert.True(Ui.Until(() => Ui.Said(said)));
                form.Close();
                done = true;
            });
            Ui.Click(main, screen);
            Ui.Until(() => done, 60000);
            Ui.Rethrow();
            Assert.True(done);
        }

        [Fact]
        public void APostThatCannotReachTallyIsReportedOnEachVoucherScreen()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            // Nothing listens at this address.
            Assert.True(GlobalConnection.ExecuteSQliteNonQuery("UPDATE Setting SET TallyUrl = 'http://127.0.0.1:9101/'"));
            // When nothing answers at TallyUrl, the purchase and debit-note screens report an XML
            // parsing error, while the sale and credit-note screens report a plain error.
            PostFails<frmSearchPurchaseBill>(main, "btnPurchaseSetting", "sfLedgerdataGrid", "btnCreateVoucher",
                row => ((PurchaseBillsForTallyData)row).MRN == "MRN-2611-001", "XML Parsing error: ");
            PostFails<frmSearchSale>(main, "btnSaleSetting", "sfSaleLedgerdataGrid", "btnSaleCreateVoucher",
                row => ((SaleBillsForTallyData)row).SaleBillID == 5001, "Error: ");
            PostFails<frmSearchPurchaseReturnBillVoucher>(main, "btnPurchaseReturnBill", "sfPurchaseReturnLedgerdataGrid", "btnCreateVoucher",
                row => ((PurchaseBillsReturnForTallyData)row).DebitNoteNumber == "DN-2611-001", "XML Parsing error: ");
            PostFails<frmSearchSaleReturnBillVoucher>(main, "btnSaleReturnBill", "sfSaleLedgerdataGrid", "btnSaleCreateVoucher",
                row => ((SaleBillsReturnForTallyData)row).SaleBillReturnID == 7001, "Error: ");
            main.Dispose();
        }

        [Fact]
        public void WithoutASettingTheServiceHoldsTheSearchFormsStayClosedWhenTheAnswerIsNo()
        {
            // Tenant 2 has no setting at the service, so each button asks whether to open the
            // website instead of opening a form.
            MainPage main = MainWindowTests.LogIn(2, "user2", "pass2");
            bool opened = false;
            Ui.When<frmSearchPurchaseBill>(form => opened = true);
            Ui.When<frmSearchSale>(form => opened = true);
            // No becomes Ui's answer to every message box from here on, so neither the website nor
            // a search form should open.
            Ui.Answer = DialogResult.No;

            Ui.Click(main, "btnPurchaseSetting");
            Assert.True(Ui.Until(() => Ui.Said("Purchase setting not found. Do you want to open the website to create it?")));
            Ui.Click(main, "btnSaleSetting");
            Assert.True(Ui.Until(() => Ui.Said("Sale setting not found. Do you want to open the website to configure it?")));
            // Gives a wrongly opened form time to appear before asserting that none did.
            Ui.Wait(500);

            Assert.False(opened);
            // Nothing was saved locally for the purchase setting either.
            Assert.False(GlobalConnection.ExecuteSQliteSelectQuery("SELECT * FROM PurchaseSetting"));
            main.Dispose();
        }

        [Fact]
        public void PurchaseVouchersAndDebitNotesGoOnlyInEducationModeDatedByTheBill()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            // Only the login's side effects are needed, such as tenant 1's local Setting row. The
            // forms below are opened directly.
            main.Dispose();
            var bodies = new System.Collections.Concurrent.ConcurrentQueue<string>();
            using (HttpListener tally = new HttpListener())
            {
                // Stands for Tally at the Setting's TallyUrl, to see what the forms post.
                tally.Prefixes.Add("http://127.0.0.1:9100/");
                tally.Start();
                // Queues the body of each request and answers it, until Stop makes GetContext
                // throw and ends the task.
                Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext call = tally.GetContext();
                        bodies.Enqueue(new System.IO.StreamReader(call.Request.InputStream).ReadToEnd());
                        // The reply reports nothing created and one error, so the forms take their
                        // not-created path, which is checked at the end.
                        byte[] reply = Encoding.UTF8.GetBytes("<RESPONSE><CREATED>0</CREATED><ERRORS>1</ERRORS></RESPONSE>");
                        call.Response.OutputStream.Write(reply, 0, reply.Length);
                        call.Response.Close();
                    }
                });
                // Education mode is turned off first, to show the post is refused before any
                // request is sent.
                Assert.True(GlobalConnection.ExecuteSQliteNonQuery("UPDATE Setting SET TallyUrl = 'http://127.0.0.1:9100/', IsEducationMode = 0"));

                frmSearchPurchaseBill purchase = new frmSearchPurchaseBill();
                purchase.Show();
                SfDataGrid grid = Ui.Field<SfDataGrid>(purchase, "sfLedgerdataGrid");
                Search(purchase, grid);
                Ui.Select(grid, row => ((PurchaseBillsForTallyData)row).MRN == "MRN-2611-001");
                Ui.Click(purchase, "btnCreateVoucher");
                Assert.True(Ui.Until(() => Ui.Said("Voucher cannot be created because Tally's Education Mode is turned off.")));
                // The wait gives a request that was sent wrongly time to arrive before checking
                // that none did.
                Ui.Wait(500);
                Assert.Empty(bodies);

                Assert.True(GlobalConnection.ExecuteSQliteNonQuery("UPDATE Setting SET IsEducationMode = 1"));
                Ui.Select(grid, row => ((PurchaseBillsForTallyData)row).MRN == "MRN-2611-001");
                Ui.Click(purchase, "btnCreateVoucher");
                // With education mode on, exactly one body must arrive for the one selected bill.
                Assert.True(Ui.Until(() => bodies.Count == 1));
                purchase.Dispose();

                frmSearchPurchaseReturnBillVoucher debitNote = new frmSearchPurchaseReturnBillVoucher();
                debitNote.Show();
                grid = Ui.Field<SfDataGrid>(debitNote, "sfPurchaseReturnLedgerdataGrid");
                Search(debitNote, grid);
                Ui.Select(grid, row => ((PurchaseBillsReturnForTallyData)row).DebitNoteNumber == "DN-2611-001");
                Ui.Click(debitNote, "btnCreateVoucher");
                // The debit note is the second body that arrives.
                Assert.True(Ui.Until(() => bodies.Count == 2));
                debitNote.Dispose();
                tally.Stop();
            }

            // Bills of 5 and 25 November 2026 go to Tally on the first of their month, as education mode allows.
            Assert.Equal(new[] { "20261101", "20261101" },
                bodies.Select(body => System.Xml.Linq.XDocument.Parse(body).Descendants("DATE").Single().Value));
            // The listener's error reply must surface as this message.
            Assert.True(Ui.Said("Update skipped due to exceptions or voucher not created."));
        }
    }
}
