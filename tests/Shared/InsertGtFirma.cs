// Shared by the screen tests that log into InsERT GT (linked into each): a GT company on the SQL Server
// stand-in (stubs/SqlServer), its store (stubs/InsertGT) filled through Entities plus the rows GT's
// installation keeps beside the model that the login reads; GT's server in the program's settings.
using Common.Enums;
using Common.Functions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.IO;
using Entities = Common.Insert.DB.V173.Entities;

namespace Meltalix.Business.Tests
{
    public static class InsertGtFirma
    {
        public const string Haslo = "haslo1";

        /// <summary>The GT company's store through Entities, over the SQL Server stand-in.</summary>
        public static Entities Baza(SqlServerStandIn sql, string baza)
        {
            return new Entities(new EntityConnectionStringBuilder
            {
                Provider = Entities.GetProviderName(),
                ProviderConnectionString = new SqlConnectionStringBuilder { DataSource = sql.Server, InitialCatalog = baza, UserID = SqlServerStandIn.User, Password = SqlServerStandIn.Password }.ConnectionString,
                Metadata = Entities.GetModelName()
            }.ConnectionString);
        }

        /// <summary>
        /// A new company with operator "Jan Kowalski" (password Haslo), the office's client as the company
        /// (NIP 526-000-12-46), the 23% rate, GT's sales and purchase registers (types 1, 2) and the rows wiersze adds.
        /// </summary>
        public static string Utworz(SqlServerStandIn sql, Action<Entities> wiersze)
        {
            string baza = "Firma_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string plik;
            using (var db = Baza(sql, baza))
            {
                db.pd_Uzytkownik.Add(new Common.Insert.DB.V173.pd_Uzytkownik { uz_Id = 1, uz_Imie = "Jan", uz_Nazwisko = "Kowalski", uz_Haslo = new InsERT.Dodatki().Szyfruj(Haslo), uz_Identyfikator = "JK" });
                db.adr__Ewid.Add(new Common.Insert.DB.V173.adr__Ewid { adr_Id = 1, adr_IdObiektu = 1, adr_TypAdresu = 8, adr_Symbol = "KLIENT", adr_Nazwa = "Biuro Testowe", adr_NazwaPelna = "Biuro Testowe Sp. z o.o.", adr_NIP = "526-000-12-46" });
                wiersze(db);
                db.SaveChanges();
                plik = db.FilePath;
            }
            var data = JObject.Parse(File.ReadAllText(plik));
            foreach (var u in data["pd_Uzytkownik"])
                u["uz_Status"] = 1;
            data["pd__Podmiot"] = JArray.FromObject(new[] { new { pd_Id = 1, pd_TypKsiegowosci = 1, pd_Email = "biuro@klient.pl", pd_Regon = "012345678", pd_OsobaFizyczna = 0 } });
            data["sl_StawkaVAT"] = JArray.FromObject(new[] { new { vat_Id = 100001, vat_Symbol = "23", vat_Stawka = 23m } });
            data["sl_TypEwidVAT"] = JArray.FromObject(new[] { new { te_Id = 1, te_Nazwa = "Sprzedaż krajowa", te_Rodzaj = 0, te_TransakcjaVAT = 0 }, new { te_Id = 2, te_Nazwa = "Zakupy krajowe", te_Rodzaj = 1, te_TransakcjaVAT = 0 } });
            foreach (var k in data["kh__Kontrahent"] ?? new JArray())
                k["kh_MalyPojazd"] = 0;
            data["vwFinanseRozDokumentyWszystkie"] = new JArray();
            data["sys.extended_properties"] = JArray.FromObject(new[] { new { name = "inspdm", value = "true" }, new { name = "wer", value = "1.73" } });
            File.WriteAllText(plik, data.ToString());
            return baza;
        }

        /// <summary>GT's server, login and password in the program's settings (DbSettings).</summary>
        public static void Ustaw(NHibernate.ISession session, SqlServerStandIn sql)
        {
            Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.JsonFormat, true, session);
            Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.InsertGtSqlConfig, JsonConvert.SerializeObject(new Common.Settings.InsertSetting { Server = sql.Server, UserID = SqlServerStandIn.User, Password = SqlServerStandIn.Password.Encrypt() }), session);
        }
    }
}
