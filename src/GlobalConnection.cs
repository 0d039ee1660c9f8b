/*
 * Keeps the app's shared session state and its local SQLite store. CreateSQLiteDatabase builds the
 * schema when the file is missing, and each later access goes through GetConnection plus
 * GetCommand, which open the file, send the key and enable foreign keys before the caller replaces
 * CommandText. Registration rows hold a tenant's utility user with a salted PBKDF2 password that
 * HashPassword produces on save and CheckLoginFromRegistration recomputes on login.
 * GetCompanySettingForTally resolves the tenant from the logged user code, stores it in
 * gLoggedTenantID, pulls company settings from the server into TallyHelperMethods and mirrors them
 * into the Setting table. Most methods catch their failures, show them in a message box or on the
 * console, and return false, null or early instead of throwing.
 */
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using SQLitePCL;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    internal class GlobalConnection
    {
        static public bool TestingMode = false;

        /// <summary>
        /// A relative file name, so the database lives in the process's current working directory;
        /// CreateSQLiteDatabase and GetConnection both build their connection strings from it.
        /// </summary>
        static public string gSQLiteDatabaseName = "TallyDataExchange.db";
        static public string gSQLiteDatabasePassword = "DB_PASSWORD_PLACEHOLDER";
        static public string MsgDataUnique = "Data Already Exists, Please Check Again..";
        static public string MsgDataSaved = "Data Saved Successfully..";
        static public string MsgDataNotSaved = "Data Not Saved..";
        static public string MsgDataUpdated = "Data Updated Successfully..";
        static public string MsgDataNotUpdated = "Data Not Updated..";
        static public string MsgDataDeleted = "Data Deleted Successfully..";
        static public string MsgDataNotDeleted = "Data Not Deleted..";
        static public string MsgDataChangePassword = "Password Changed Successfully..";
        static public string MsgDataNotChangePassword = "Unable to Change Password..";

        /// <summary>
        /// Session values for the logged-in user; in this class only gLoggedTenantID is set, by
        /// GetCompanySettingForTally, and the vendor ledger form sends it with each request.
        /// </summary>
        static public bool gLoggedAdminUser = false;
        static public int gLoggedUseID = 0;
        static public string gLoggedUseType = string.Empty;
        static public string gLoggedUseCode = string.Empty;
        static public string gLoggedUseName = string.Empty;
        static public int gLoggedTenantID = 0;
       

        /// <summary>
        /// Creates the database file and its five tables only when the file does not exist yet; an
        /// existing file is left as it is, so schema edits here reach only newly created files.
        /// </summary>
        public static void CreateSQLiteDatabase()
        {
            // Loads the SQLite native provider before any SqliteConnection is created.
            Batteries_V2.Init();
            if (!File.Exists(gSQLiteDatabaseName))
            {
                // ReadWriteCreate lets Open create the file; GetConnection uses ReadWrite, which
                // fails when the file is missing, so this has to run before any other database
                // call.
                string ConnectionString = $"Data Source={gSQLiteDatabaseName};Mode=ReadWriteCreate;";
                using (var conn = new SqliteConnection(ConnectionString))
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    // The key is sent as the first statement on the new connection, before any
                    // table is created.
                    cmd.CommandText = "PRAGMA key = '" + gSQLiteDatabasePassword + "';";
                    cmd.ExecuteNonQuery();

                    try
                    {
                        // TenantID is the row key here; SaveSettingsToLocalDB writes it
                        // explicitly, so each tenant has at most one settings row.
                        string SettingTable = @"
                                                CREATE TABLE IF NOT EXISTS [Setting]
                                                (
                                                    [TenantID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                                    [TallyUrl] TEXT NOT NULL,
                                                    [TallyCompanyName] TEXT,
                                                    [IsEducationMode] BOOLEAN,
                                                    [CompanyAddressLine1] TEXT,
                                                    [CompanyAddressLine2] TEXT,
                                                    [IsTallyConfigured] INTEGER
                                                );";
                        cmd.CommandText = SettingTable;
                        cmd.ExecuteNonQuery();

                        // TenantID is a plain primary key, so there is one registration per
                        // tenant; SaveRegistrationToLocalDb relies on this with INSERT OR IGNORE.
                        string RegistrationTable = @"CREATE TABLE IF NOT EXISTS [Registration]
                                                (
                                                    [TenantID] INTEGER NOT NULL PRIMARY KEY,
                                                    [TallyUtilityUserName] TEXT NOT NULL,
                                                    [TallyUtilityPassword] TEXT
                                                );";
                        cmd.CommandText = RegistrationTable;
                        cmd.ExecuteNonQuery();

                        // The tax and round-off IDs are UNIQUE across the whole table, not per
                        // tenant, so a second row reusing any of them fails its insert.
                        string PurchaseSettingTable = @"CREATE TABLE IF NOT EXISTS [PurchaseSetting]
                                            (
                                              [PurchaseSettingID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT
                                            , [TenantID] INTEGER NOT NULL
                                            , [IGST_ID] REAL NOT NULL UNIQUE
                                            , [IGST_Name] TEXT NOT NULL
                                            , [CGST_ID] REAL  NOT NULL UNIQUE
                                            , [CGST_Name] TEXT NOT NULL

                                            , [SGST_ID] REAL NOT NULL UNIQUE
                                            , [SGST_Name] TEXT NOT NULL
 
                                            , [ROUND_OFF_ID] REAL NOT NULL UNIQUE
                                            , [ROUND_OFF_Name] TEXT NOT NULL 
                                             );";
                        cmd.CommandText = PurchaseSettingTable;
                        cmd.ExecuteNonQuery();

                        // Detail rows are removed with their PurchaseSetting row only on
                        // connections where foreign_keys is ON, as GetCommand sets; Ledger_ID is
                        // unique across all settings.
                        string PurchaseSetting_DetailTable = @"CREATE TABLE IF NOT EXISTS [PurchaseSetting_Detail]
                                                        (
                                                            [Ledger_ID] INTEGER NOT NULL UNIQUE,
                                                            [Ledger_Name] TEXT,
                                                            [PurchaseSettingID] INTEGER NOT NULL,
                                                            FOREIGN KEY ([PurchaseSettingID]) REFERENCES [PurchaseSetting]([PurchaseSettingID]) ON DELETE CASCADE
                                                        );";
                        cmd.CommandText = PurchaseSetting_DetailTable;
                        cmd.ExecuteNonQuery();


                        // As in PurchaseSetting, each tax ID may appear in only one row of the
                        // whole table.
                        string SaleLedgerTable = @"CREATE TABLE IF NOT EXISTS [Sale_Ledger]
                                    (
                                         [Sale_LedgerID] INTEGER PRIMARY KEY AUTOINCREMENT
                                        , [Sale_Name] TEXT NOT NULL
                                        , [TenantID] INTEGER NOT NULL

                                        , [IGST_ID] REAL NOT NULL UNIQUE
                                        , [IGST_Name] TEXT NOT NULL

                                        , [CGST_ID] REAL  NOT NULL UNIQUE
                                        , [CGST_Name] TEXT NOT NULL

                                        , [SGST_ID] REAL NOT NULL UNIQUE
                                        , [SGST_Name] TEXT NOT NULL
                                    );";
                        cmd.CommandText = SaleLedgerTable;
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // A schema error is only shown; the file already exists at this point, so
                        // later calls skip creation and do not retry it.
                        MessageBox.Show("DB creation error: " + ex.Message);
                    }

                    conn.Close();
                }
            }
        }
        public static SqliteConnection GetConnection()
        {
            Batteries_V2.Init();
            var connection = new SqliteConnection($"Data Source={gSQLiteDatabaseName};Mode=ReadWrite;");
            connection.Open();
            return connection;
        }

        public static SqliteCommand GetCommand(SqliteConnection connection)
        {
            if (connection.State != System.Data.ConnectionState.Open) connection.Open();

            SqliteCommand command = connection.CreateCommand();
            command.CommandText = "PRAGMA key = '" + gSQLiteDatabasePassword + "';";
            command.ExecuteNonQuery();
            command.CommandText = "PRAGMA foreign_keys = ON;";
            command.ExecuteNonQuery();
            return command;
        }

        /// <summary>
        /// Runs caller-built SQL as one statement batch; true means it ran without an exception,
        /// not that any row changed.
        /// </summary>
        public static bool ExecuteSQliteNonQuery(string SqlQuery)
        {
            try
            {
                using (var connection = GetConnection())
                using (var command = GetCommand(connection))
                {
                    command.CommandText = SqlQuery;
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ExecuteSQliteNonQuery Error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// True when the query yields at least one row. An error also returns false, so a caller
        /// cannot tell an empty result from a failed query.
        /// </summary>
        public static bool ExecuteSQliteSelectQuery(string SqlQuery)
        {
            try
            {
                using (var connection = GetConnection())
                using (var command = GetCommand(connection))
                {
                    command.CommandText = SqlQuery;
                    using (var reader = command.ExecuteReader())
                    {
                        return reader.HasRows;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SelectQuery Error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up the stored value for this tenant and user name and checks the typed password
        /// against it; a missing row, a wrong password or an error all give false, the error after
        /// a message box.
        /// </summary>
        public static bool CheckLoginFromRegistration(int tenantId, string userName, string password)
        {
            try
            {
                using (var connection = GetConnection())
                using (var command = GetCommand(connection))
                {
                    command.CommandText = @"SELECT TallyUtilityPassword FROM Registration
                                                WHERE TenantID = @tenantId
                                                AND TallyUtilityUserName = @userName";
                    command.Parameters.AddWithValue("@tenantId", tenantId);
                    command.Parameters.AddWithValue("@userName", userName);
                    string stored = command.ExecuteScalar()?.ToString();
                    // The part before the colon is the Base64 salt; rehashing with it must rebuild
                    // the whole stored string. Base64 never contains ':', so the split is
                    // unambiguous: a 16-byte salt and 32-byte hash give 24 + 1 + 44 = 69
                    // characters. A malformed salt throws and lands in the catch.
                    return stored != null && stored.Contains(":") && HashPassword(password, Convert.FromBase64String(stored.Split(':')[0])) == stored;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Login error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This Method For Get Tenant Code for gLoggedTenantCode
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static int? GetTenantIdByUserName(string userName)
        {
            try
            {
                using (var connection = GetConnection())
                using (var command = GetCommand(connection))
                {
                    // The schema does not make user names unique across tenants, so LIMIT 1
                    // returns whichever matching row SQLite yields first.
                    command.CommandText = "SELECT TenantID FROM Registration WHERE TallyUtilityUserName = @userName LIMIT 1";
                    command.Parameters.AddWithValue("@userName", userName);
                    var result = command.ExecuteScalar();
                    // No row gives null from ExecuteScalar and a NULL column gives DBNull; both
                    // fall through to return null, as does an error after its message.
                    if (result != null && result != DBNull.Value)
                    {
                        return Convert.ToInt32(result);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Tenant fetch error: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The password as it is stored: a salted PBKDF2 (SHA-256) hash written as "salt:hash" in
        /// Base64. A new salt is drawn unless the stored value's salt is given to check against.
        /// </summary>
        static string HashPassword(string password, byte[] salt = null)
        {
            // Without a salt the constructor draws 16 random bytes; with one it reuses it, and
            // pbkdf2.Salt returns whichever was used. The 100000 iterations, SHA-256 and 32-byte
            // length must stay fixed, or no stored password will match again.
            using (var pbkdf2 = salt == null ? new Rfc2898DeriveBytes(password, 16, 100000, HashAlgorithmName.SHA256)
                                             : new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        /// <summary>
        /// Stores a fresh salted hash for the tenant's user. When the tenant already has a row,
        /// INSERT OR IGNORE skips it, keeping the old user name and password, and the method still
        /// returns true.
        /// </summary>
        public static bool SaveRegistrationToLocalDb(int tenantId, string userName, string password)
        {
            try
            {
                using (var connection = GetConnection())
                using (var command = GetCommand(connection))
                {
                    command.CommandText = @"INSERT OR IGNORE INTO Registration 
                                                (TenantID, TallyUtilityUserName, TallyUtilityPassword) 
                                                VALUES (@tenantId, @userName, @password);";
                    command.Parameters.AddWithValue("@tenantId", tenantId);
                    command.Parameters.AddWithValue("@userName", userName);
                    command.Parameters.AddWithValue("@password", HashPassword(password));
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Registration save error: " + ex.Message);
                return false;
            }
        }

        public static async Task GetCompanySettingForTally()
        {
            // Needs TallyHelperMethods.gLoggedUserCode to name a registered user; a missing match
            // gives 0, which stops here with a message and leaves gLoggedTenantID unchanged.
            int tenantId = GetTenantIdByUserName(TallyHelperMethods.gLoggedUserCode) ?? 0;
            if (tenantId <= 0)
            {
                MessageBox.Show("Tenant ID Not Found.");
                return;
            }
            // Set before the request, so the new tenant stays in place even if the server call
            // then fails.
            gLoggedTenantID = tenantId;
            string apiUrl = $"{TallyHelperMethods.DataURL}/Api/GetCompanySettingForTally";

            // Serialized as a JSON object with a single TenantID property.
            var requestData = new
            {
                TenantID = tenantId
            };

            try
            {
                using (var client = new HttpClient())
                {
                    var json = JsonConvert.SerializeObject(requestData);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(apiUrl, content);
                    // A non-success status throws here and goes to the catch below, so neither
                    // TallyHelperMethods nor the Setting table is touched.
                    response.EnsureSuccessStatusCode();

                    var jsonResponse = await response.Content.ReadAsStringAsync();
                    var settings = JsonConvert.DeserializeObject<CompanySettingsResponse>(jsonResponse);

                    if (settings != null)
                    {
                        TallyHelperMethods.TallyURL = settings.TallyURL;
                        TallyHelperMethods.gCompanyName = settings.TallyCompanyName;
                        TallyHelperMethods.IsTallyEducationMode = settings.IsEducationalMode;
                        // Blank lines are dropped before joining: "A" with " " gives "A", "A" with
                        // "B" gives "A, B", and two blanks give an empty string.
                        TallyHelperMethods.gCompanyAddress = string.Join(", ", new[] {
                            settings.CompanyAddressLine1,
                            settings.CompanyAddressLine2
                            }.Where(x => !string.IsNullOrWhiteSpace(x)));

                        // Runs after the in-memory values are set; a failed save is only shown and
                        // does not undo them.
                        SaveSettingsToLocalDB(tenantId, settings);
                    }
                    else
                    {
                        MessageBox.Show("No data received from server.");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the tenant's Setting row: the DELETE and INSERT share one CommandText and run
        /// in order on a single ExecuteNonQuery, and the new row is marked IsTallyConfigured = 1.
        /// </summary>
        static void SaveSettingsToLocalDB(int TenantID, CompanySettingsResponse data)
        {
            try
            {
                using (var connection = GetConnection())
                {
                    var command = GetCommand(connection);
                    command.CommandText = @"DELETE FROM Setting WHERE TenantID = @TenantID;
                                        INSERT INTO Setting 
                                        (TenantID, TallyUrl, TallyCompanyName, CompanyAddressLine1, CompanyAddressLine2, IsEducationMode, IsTallyConfigured)
                                        VALUES (@TenantID, @TallyUrl, @TallyCompanyName, @CompanyAddressLine1, @CompanyAddressLine2, @IsEducationMode, 1);";

                    command.Parameters.AddWithValue("@TenantID", TenantID);
                    // Null strings are stored as empty text, which also satisfies the NOT NULL
                    // rule on TallyUrl.
                    command.Parameters.AddWithValue("@TallyUrl", data.TallyURL ?? "");
                    command.Parameters.AddWithValue("@TallyCompanyName", data.TallyCompanyName ?? "");
                    command.Parameters.AddWithValue("@CompanyAddressLine1", data.CompanyAddressLine1 ?? "");
                    command.Parameters.AddWithValue("@CompanyAddressLine2", data.CompanyAddressLine2 ?? "");
                    // The flag goes into the BOOLEAN column as 1 or 0.
                    command.Parameters.AddWithValue("@IsEducationMode", data.IsEducationalMode ? 1 : 0);

                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("DB Save Failed: " + ex.Message);
            }
        }
    }
}
