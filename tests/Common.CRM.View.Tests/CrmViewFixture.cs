using Common.Settings;
using Meltalix;
using Meltalix.Business;
using Meltalix.Tests.Shared;
using System;

namespace Common.CRM.View.Tests
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings into a fresh program-data folder,
    /// builds the main window behind the licence as the program does after InitAuthorize and the
    /// login (a user whose rights allow the CRM modules) and runs screen code on an STA thread whose idle handler plays the user.
    /// </summary>
    public class CrmViewFixture : ScreenFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_CRM_VIEW_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_crm_view_test;Username=meltalix;Password=meltalix";

        public static void PrepareDatabase() => ProgramDatabase.Prepare(ConnectionString, "meltalix-crm-view-tests-");

        public static string QueryScalar(string sql) => ProgramDatabase.QueryScalar(ConnectionString, sql);

        /// <summary>
        /// The main window after the login of user "anna" (full name Anna Nowak unless told),
        /// with the modules registered by the program (the CRM ones allowed by her rights); call on the UI thread.
        /// </summary>
        public static MainForm StartMain(out ContextApp ctx, string imieNazwisko = "Anna Nowak", bool daneFirmy = true)
        {
            var rights = new[]
            {
                "Teczki klientów", "Kalendarz", "Grafik", "Grafik kadry", "EOD", Common.CRM.Langs.CRM.PotwierdzenieOdbioruDokumentow, "Płatnik narzędzia"
            };
            return MainWindow(out ctx, rights, c =>
            {
                c.Licencja.DaneFirmy = daneFirmy ? new CompanyConfig() : null;
                c.LicencjaOnline.AmlAccess = true;
            }, imieNazwisko);
        }
    }
}
