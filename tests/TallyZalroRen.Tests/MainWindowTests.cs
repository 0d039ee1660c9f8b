/*
 * Drives the main window, login and registration dialogs as a user would, and checks what the
 * window shows and what is left in the local SQLite database. Ui queues an answer for each dialog
 * by type, pumps messages and records the text of every message box. LogIn is the common entry
 * point for these and other tests. It seeds a registration and the flag file, then queues the
 * login answer before MainPage is created, because the dialog can appear while the window is still
 * starting.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TallyZalroRen.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The first-run test deletes this file and then expects registration before login.
        /// Afterwards it expects the file to exist again.
        /// </summary>
        static string UserFlag => Path.Combine(Application.StartupPath, "user.flag");

        /// <summary>Starts the main window as the program does and logs in through the login dialog.</summary>
        public static MainPage LogIn(int tenantId, string user, string password)
        {
            // This must run before anything touches the database. It points gSQLiteDatabaseName at
            // a new folder and clears the queued handlers, the recorded messages and the logged
            // tenant.
            Ui.UseNewDatabase();
            GlobalConnection.CreateSQLiteDatabase();
            // Seeds the account that the login dialog is checked against, so no registration
            // dialog is needed.
            GlobalConnection.SaveRegistrationToLocalDb(tenantId, user, password);
            File.WriteAllText(UserFlag, "true");
            // Queued before the window exists. The timer tick runs it once a visible frmLogin
            // appears, even when the dialog is shown modally during start-up.
            Ui.When<frmLogin>(login =>
            {
                Ui.Field<TextBox>(login, "txtUserName").Text = user;
                Ui.Field<TextBox>(login, "txtPassword").Text = password;
                Ui.Click(login, "btnLogin");
            });
            MainPage main = new MainPage();
            main.Show();
            // A visible btnSetting is taken as the sign that login finished. Until returns false
            // after 15 seconds or after a failure inside a dialog, which fails this assert.
            Assert.True(Ui.Until(() => Ui.Field<Control>(main, "btnSetting").Visible));
            return main;
        }

        [Fact]
        public void FirstRunRegistersWithTheServiceThenAsksForTheLogin()
        {
            Ui.UseNewDatabase();
            File.Delete(UserFlag);
            bool loginShown = false;
            // The first attempt uses a wrong password, so the refusal is recorded in Ui.Messages.
            Ui.When<frmRegistration>(registration =>
            {
                Ui.Field<TextBox>(registration, "txtTenantID").Text = "1";
                Ui.Field<TextBox>(registration, "txtUserName").Text = "admin";
                Ui.Field<TextBox>(registration, "txtPassword").Text = "wrong";
                Ui.Click(registration, "btnRegister");
            });
            // Retried on each tick. It returns false until a message has been recorded and the
            // register button is enabled again, so the second attempt waits for the first to
            // finish.
            Ui.When<frmRegistration>(registration =>
            {
                if (Ui.Messages.Count == 0 || !Ui.Field<Button>(registration, "btnRegister").Enabled) return false;
                Ui.Field<TextBox>(registration, "txtPassword").Text = "admin123";
                Ui.Click(registration, "btnRegister");
                return true;
            });
            Ui.When<frmLogin>(login =>
            {
                loginShown = true;
                Ui.Field<TextBox>(login, "txtUserName").Text = "admin";
                Ui.Field<TextBox>(login, "txtPassword").Text = "admin123";
                Ui.Click(login, "btnLogin");
            });
            MainPage main = new MainPage();
            main.Show();

            // Both conditions are needed: a visible button alone would not prove that login went
            // through the dialog.
            Assert.True(Ui.Until(() => loginShown && Ui.Field<Control>(main, "btnSetting").Visible));
            main.Dispose();
            // Messages[0] is the message shown for the first, wrong-password registration.
            Assert.Contains("Invalid", Ui.Messages[0]);
            Assert.True(File.Exists(UserFlag));
            Assert.Equal(1, GlobalConnection.GetTenantIdByUserName("admin"));
            // The login above was checked against a salted hash; the password itself is not stored.
            Assert.False(GlobalConnection.ExecuteSQliteSelectQuery("SELECT * FROM Registration WHERE TallyUtilityPassword LIKE '%admin123%'"));
        }

        [Fact]
        public void LoginShowsTheServicesCompanyTheUserAndTallyRunning()
        {
            // Logs in as tenant 1. The labels below are compared with fixed texts for that tenant.
            MainPage main = LogIn(1, "admin", "admin123");

            Assert.Equal("ZalroRen Demo Company", Ui.Field<Label>(main, "lblCompanyName").Text);
            Assert.Equal("12 Market Road, Pune 411001", Ui.Field<Label>(main, "lblCompanyAddress").Text);
            Assert.Equal("USER: [admin : admin]", Ui.Field<Label>(main, "lblFooter").Text);
            // The green status picture must be shown and the red one hidden.
            Assert.True(Ui.Field<PictureBox>(main, "picTallyStatusGreen").Visible);
            Assert.False(Ui.Field<PictureBox>(main, "picTallyStatusRed").Visible);
            main.Dispose();
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            // Exit ends the message loops for good, so it runs in an application domain of its own.
            AppDomain domain = AppDomain.CreateDomain("exit", null, AppDomain.CurrentDomain.SetupInformation);
            // DoCallBack takes a static method with no captured state, so the outcome comes back
            // through the domain's data slot.
            domain.DoCallBack(LogInAndExit);

            // GetData returns object, so the boxed value is compared with true. It is null if
            // LogInAndExit never stored anything.
            Assert.Equal(true, domain.GetData("closed"));
        }

        static void LogInAndExit()
        {
            MainPage main = LogIn(1, "admin", "admin123");
            Ui.Click(main, "btnExit");
            // Passes only if the window is disposed within Until's 15 seconds and no form at all
            // is left open.
            AppDomain.CurrentDomain.SetData("closed", Ui.Until(() => main.IsDisposed) && Application.OpenForms.Count == 0);
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            Ui.UseNewDatabase();
            GlobalConnection.CreateSQLiteDatabase();
            GlobalConnection.SaveRegistrationToLocalDb(1, "admin", "admin123");
            // The dialog is opened directly, with no main window and no flag file involved.
            frmLogin login = new frmLogin();
            login.Show();
            Ui.Field<TextBox>(login, "txtUserName").Text = "admin";
            Ui.Field<TextBox>(login, "txtPassword").Text = "admin";
            Ui.Click(login, "btnLogin");

            Assert.True(Ui.Said("Invalid User Name or Password"));
            Assert.True(login.Visible);
            // A refused login keeps the dialog open and leaves gLoggedTenantID at the 0 that
            // UseNewDatabase set.
            Assert.Equal(0, GlobalConnection.gLoggedTenantID);
            login.Close();
        }
    }
}
