/*
 * Checks the SQLite store behind GlobalConnection and the financial year helper; each database
 * test first calls Ui.UseNewDatabase and then CreateSQLiteDatabase, so it starts from new tables.
 */
using System;
using System.IO;
using Xunit;

namespace TallyZalroRen.Tests
{
    public class LocalDatabaseTests
    {
        [Fact]
        public void RegistrationIsFoundByUserNameAndOnlyTheRightPasswordLogsIn()
        {
            Ui.UseNewDatabase();
            GlobalConnection.CreateSQLiteDatabase();

            Assert.True(GlobalConnection.SaveRegistrationToLocalDb(1, "admin", "admin123"));
            // A second registration of the same tenant is ignored, not an error.
            Assert.True(GlobalConnection.SaveRegistrationToLocalDb(1, "other", "x"));

            Assert.Equal(1, GlobalConnection.GetTenantIdByUserName("admin"));
            // Null shows that the second registration for tenant 1 was not stored.
            Assert.Null(GlobalConnection.GetTenantIdByUserName("other"));
            Assert.True(GlobalConnection.CheckLoginFromRegistration(1, "admin", "admin123"));
            Assert.False(GlobalConnection.CheckLoginFromRegistration(1, "admin", "wrong"));
            // The tenant id must match as well as the name and password.
            Assert.False(GlobalConnection.CheckLoginFromRegistration(2, "admin", "admin123"));
        }

        [Fact]
        public void CreateSQLiteDatabaseMakesEveryTableTheFormsUse()
        {
            Ui.UseNewDatabase();
            GlobalConnection.CreateSQLiteDatabase();

            Assert.True(File.Exists(GlobalConnection.gSQLiteDatabaseName));
            foreach (string table in new[] { "Setting", "Registration", "PurchaseSetting", "PurchaseSetting_Detail", "Sale_Ledger" })
            {
                // The test relies on a DELETE returning true only when the table exists, so a true
                // result for each name proves that the table is there.
                Assert.True(GlobalConnection.ExecuteSQliteNonQuery("DELETE FROM " + table), table);
            }
        }

        [Theory]
        [InlineData("2026-03-31", "2025-04-01", "2026-03-31")]
        [InlineData("2026-04-01", "2026-04-01", "2027-03-31")]
        public void FinancialYearTurnsOnTheFirstOfApril(string day, string start, string end)
        {
            // 31 March 2026 still falls in the year from 1 April 2025 to 31 March 2026, and 1
            // April 2026 starts the year that ends on 31 March 2027.
            var (from, till) = SetFinancialDate.GetFinancialYearDates(DateTime.Parse(day));

            Assert.Equal(DateTime.Parse(start), from);
            Assert.Equal(DateTime.Parse(end), till);
        }
    }
}
