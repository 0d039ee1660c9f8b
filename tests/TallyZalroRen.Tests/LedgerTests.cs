using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Syncfusion.WinForms.DataGrid;
using Xunit;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen.Tests
{
    public class LedgerTests
    {
        /// <summary>
        /// Asks the data service directly for one tenant's ledgers, blocking on .Result, so that
        /// the grids can be compared with what the service stored.
        /// </summary>
        static List<LedgerData> ServiceLedgers(int tenantId)
        {
            using (HttpClient client = new HttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(new { TenantID = tenantId }), Encoding.UTF8, "application/json");
                string reply = client.PostAsync(TallyHelperMethods.DataURL + "/Api/ListOfTallyLedger", content).Result.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<TallyLedgerResponse>(reply).ListOfLedgerData;
            }
        }

        [Fact]
        public void UpdateTallyLedgersListsTallysLedgersAndUploadsEveryOne()
        {
            MainPage main = MainWindowTests.LogIn(2, "user2", "pass2");
            SfDataGrid grid = Ui.Field<SfDataGrid>(main, "DataGridTallyData");
            Ui.Click(main, "btnUpdateTallyLedgers");

            // The button being enabled again marks the end of the upload, so the service
            // comparison below runs after the upload has finished.
            Assert.True(Ui.Until(() => grid.DataSource != null && Ui.Field<Control>(main, "btnUpdateTallyLedgers").Enabled));
            var shown = ((IEnumerable)grid.DataSource).Cast<GetLedgerTallyData>().ToList();
            Assert.Equal(15, shown.Count);
            Assert.Contains(shown, l => l.LedgerName == "Sharma Suppliers" && l.ParentName == "Sundry Creditors" && l.ClosingBalanceValue == "-25000.00");
            Assert.Equal(50, Ui.Field<Syncfusion.WinForms.DataPager.SfDataPager>(main, "sfTallyDataPager").PageSize);
            // Both sides are sorted by name, so upload order does not matter here, while the
            // refresh test below compares in order.
            Assert.Equal(shown.Select(l => l.LedgerName).OrderBy(n => n), ServiceLedgers(2).Select(l => l.LedgerName).OrderBy(n => n));
            main.Dispose();
        }

        [Fact]
        public void AnUploadTheServiceDoesNotTakeIsReportedAndNotShownAsDone()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            string dataUrl = TallyHelperMethods.DataURL;
            // Nothing listens at this address.
            TallyHelperMethods.DataURL = "http://127.0.0.1:5089";
            // DataURL is static, so it is restored in finally; otherwise every later test would
            // talk to the dead address.
            try
            {
                Ui.Click(main, "btnUpdateTallyLedgers");
                Assert.True(Ui.Until(() => Ui.Said("Exception: ")));
                Assert.True(Ui.Until(() => Ui.Field<Control>(main, "btnUpdateTallyLedgers").Enabled));
                Assert.Null(Ui.Field<SfDataGrid>(main, "DataGridTallyData").DataSource);
            }
            finally
            {
                TallyHelperMethods.DataURL = dataUrl;
                main.Dispose();
            }
        }

        [Fact]
        public void RefreshOverTheRightGridListsTheServicesLedgers()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            SfDataGrid grid = Ui.Field<SfDataGrid>(main, "sfDataAPIGrid");
            Ui.Click(main, "btnRefreshDataAPI");

            Assert.True(Ui.Until(() => grid.DataSource != null));
            var shown = ((IEnumerable)grid.DataSource).Cast<LedgerData>().Select(l => l.LedgerName + "|" + l.ParentName).ToList();
            Assert.Equal(ServiceLedgers(1).Select(l => l.LedgerName + "|" + l.ParentName), shown);
            // A width of 0 hides the first column.
            Assert.Equal(0, grid.Columns[0].Width);
            main.Dispose();
        }

        [Fact]
        public void WithTallyStoppedTheLedgersAreNotReadAndTheStatusTurnsRed()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            foreach (Process tally in Process.GetProcessesByName("Tally"))
            {
                tally.Kill();
                tally.WaitForExit();
            }
            // The script that started Tally reaps it a moment later; until then it is still listed.
            Assert.True(Ui.Until(() => Process.GetProcessesByName("Tally").Length == 0));
            try
            {
                Ui.Click(main, "btnUpdateTallyLedgers");

                Assert.True(Ui.Said("Tally Is Not Running..Please Check.."));
                Assert.True(Ui.Field<PictureBox>(main, "picTallyStatusRed").Visible);
                Assert.False(Ui.Field<PictureBox>(main, "picTallyStatusGreen").Visible);
                Assert.Null(Ui.Field<SfDataGrid>(main, "DataGridTallyData").DataSource);
            }
            finally
            {
                // Start Tally again as stubs/stand-ins.sh does, and leave its id for the script to stop it.
                string root = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
                Process tally = Process.Start(new ProcessStartInfo(Path.Combine(root, "stubs/Tally/bin/Debug/net10.0/Tally")) { UseShellExecute = false, RedirectStandardOutput = true });
                tally.OutputDataReceived += (s, e) => { };
                tally.BeginOutputReadLine();
                File.AppendAllText(Path.Combine(root, "stubs/stand-ins.pids"), tally.Id + "\n");
                Ui.Wait(500);
                main.Dispose();
            }
        }

        [Fact]
        public void SettingsShowTheLoginsValuesAndSaveWhatTheVoucherScreensRead()
        {
            MainPage main = MainWindowTests.LogIn(1, "admin", "admin123");
            bool saved = false;
            // The handler is registered before the click that opens the settings form, so it runs
            // while that form is shown.
            Ui.When<frmSettings>(settings =>
            {
                Assert.Equal("http://127.0.0.1:9000", Ui.Field<TextBox>(settings, "txtTallyUrl").Text);
                Assert.Equal("ZalroRen Demo Company", Ui.Field<TextBox>(settings, "txtCompanyName").Text);
                Assert.True(Ui.Field<CheckBox>(settings, "chkEducationMode").Checked);
                Ui.Field<TextBox>(settings, "txtCompanyName").Text = "Edited Company";
                Ui.Field<CheckBox>(settings, "chkEducationMode").Checked = false;
                Ui.Click(settings, "btnSave");
                saved = true;
                Ui.Click(settings, "btnClose");
            });
            Ui.Click(main, "btnSetting");

            Assert.True(Ui.Until(() => saved));
            Assert.True(Ui.Said(GlobalConnection.MsgDataUpdated));
            Assert.Equal("Edited Company", TallyHelperMethods.gCompanyName);
            using (SqliteConnection conn = GlobalConnection.GetConnection())
            using (SqliteCommand cmd = GlobalConnection.GetCommand(conn))
            {
                // Reads back the row that btnSave wrote; both the edited company name and the
                // unchecked education mode must be there.
                cmd.CommandText = "SELECT TallyCompanyName, IsEducationMode FROM Setting LIMIT 1";
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Edited Company", reader.GetString(0));
                    Assert.False(reader.GetBoolean(1));
                }
            }
            main.Dispose();
        }
    }
}
