/*
 * Each test seeds one company database, "Nexo_Demo", with an operator, its own company data, VAT
 * rates, two VAT transactions, two VAT registers, a currency and one PIT declaration, and saves it
 * as a file under its own SFERA_DATA_DIR. NowyNexo gives an adapter the private server settings;
 * Zalogowany then starts Sfera for "Demo" and logs in, which most tests need before they use
 * contractors, registers or declarations. The tests cover a good and a wrong login, the login
 * dialog when no product can be offered, contractors added and found by tax number, a purchase VAT
 * entry saved and read back, refusals with their messages, and declaration fields. The constructor
 * switches the thread to pl-PL, whose decimal separator is a comma, while the seeded amounts use a
 * dot.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common.Enums;
using Common.InsertNexo;
using Common.InsertNexo.Classes;
using Common.InsertNexo.Creators;
using Common.InsertNexo.Deklaracje;
using Common.InsertNexo.Dialogs;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using Meltalix.Data.Items;
using Xunit;

namespace Common.InsertNexo.Tests
{
    /// <summary>
    /// The nexo connector against the Sfera stand-in. Each test gets its own company database
    /// (a JSON file under its own SFERA_DATA_DIR) set up as a nexo installation would hold it.
    /// </summary>
    [Collection("SFERA_DATA_DIR")]
    public class NexoTests : IDisposable
    {
        /// <summary>
        /// One server name serves every test; the separate data directories keep their databases
        /// apart.
        /// </summary>
        private const string Serwer = "127.0.0.1";
        private readonly string katalog;

        public NexoTests()
        {
            // A new Guid per instance gives each test its own directory, as xUnit creates the
            // class anew for every test.
            katalog = Path.Combine(Path.GetTempPath(), "sfera-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", katalog);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");

            // "Nexo_Demo" is the database that UruchomSfere and Zaloguj reach by the company name
            // "Demo".
            BazaSfery b = BazaSfery.Utworz(Serwer, "Nexo_Demo");
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Szef", Login = "szef", Haslo = "tajne" });
            b.PanstwoDomyslne = new Panstwo { Nazwa = "Polska" };
            // The same object is both the main address type and a member of TypyAdresu, so the
            // main type is among the listed ones.
            b.TypAdresuGlowny = new TypAdresu { Nazwa = "Główny" };
            b.TypyAdresu.Add(b.TypAdresuGlowny);
            b.RodzajKontaktuEmail = new RodzajKontaktu { Nazwa = "e-mail" };
            b.RodzajKontaktuTelefon = new RodzajKontaktu { Nazwa = "telefon" };
            b.RodzajeKontaktu.AddRange(new[] { b.RodzajKontaktuEmail, b.RodzajKontaktuTelefon });
            // MojaFirma becomes nexo.Firma after login, where its NIP is checked.
            b.MojaFirma = new Podmiot
            {
                Id = 1000, NazwaSkrocona = "DEMO", NIP = "5250001009",
                Firma = new Firma { Nazwa = "Demo Sp. z o.o.", REGON = "012345678" },
                AdresPodstawowy = new AdresPodmiotu { Panstwo = b.PanstwoDomyslne, Szczegoly = new SzczegolyAdresu { Ulica = "Prosta", NrDomu = "1", KodPocztowy = "00-001", Miejscowosc = "Warszawa" } }
            };
            b.StawkiVat.AddRange(new[]
            {
                new InsERT.Moria.ModelDanych.StawkaVat { Id = 1, Symbol = "23", Stawka = 0.23m },
                new InsERT.Moria.ModelDanych.StawkaVat { Id = 2, Symbol = "8", Stawka = 0.08m },
                new InsERT.Moria.ModelDanych.StawkaVat { Id = 3, Symbol = "zw", Stawka = 0m }
            });
            // The only transaction with purchase fields set; it is also the default of register
            // RZ, so after login TransakcjeZakupu is expected to hold it alone and the register's
            // Transakcja to be its Id, 1.
            TransakcjaVAT krajowa = new TransakcjaVAT { Id = 1, Symbol = "ZK", Nazwa = "Zakup krajowy", CelZakupu = 0, RodzajZakupu = 1 };
            b.TransakcjeVAT.Add(krajowa);
            b.TransakcjeVAT.Add(new TransakcjaVAT { Id = 2, Symbol = "SK", Nazwa = "Sprzedaż krajowa" });
            // RZ (Typ 2) is expected to be the single entry of RejestryVatZakupu; RS (Typ 1) is
            // not.
            b.RejestryVAT.Add(new RejestrVAT { Id = 1, Symbol = "RZ", Nazwa = "Rejestr zakupu", Typ = 2, DomyslnaTransakcja = krajowa });
            b.RejestryVAT.Add(new RejestrVAT { Id = 2, Symbol = "RS", Nazwa = "Rejestr sprzedaży", Typ = 1 });
            b.Waluty.Add(new Waluta { Id = Guid.NewGuid(), Symbol = "PLN" });
            // Fields 15, 16 and 40 are read by Deklaracje_Pit5FieldsRead as Przychod, Koszty and
            // Podatek, and the declaration is found there by its period start.
            b.Deklaracje.Add(new Deklaracja
            {
                Id = 7, Nazwa = "Zaliczka miesięczna PIT", WersjaNumer = 17, StatusWysylki = 200, KwotaZobowiazania = 1520m,
                Okres = new OkresDeklaracji { DataPoczatkowa = new DateTime(2024, 3, 1), DataKoncowa = new DateTime(2024, 3, 31) },
                DataWystawienia = new DateTime(2024, 4, 15),
                Pola = { new PoleDeklaracji { Numer = "15", Wartosc = "10000.50" }, new PoleDeklaracji { Numer = "16", Wartosc = "2000" }, new PoleDeklaracji { Numer = "40", Wartosc = "1520" } }
            });
            // Zapisz comes after every addition, since only what is saved reaches the file the
            // adapter opens.
            b.Zapisz();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", null);
            if (Directory.Exists(katalog))
            {
                Directory.Delete(katalog, true);
            }
        }

        /// <summary>
        /// The adapter with the nexo SQL server settings that Init reads from the NEXO_Bazy setting.
        /// (Init then lists the companies from nexo's own SQL Server, which does not run here.)
        /// </summary>
        private static InsertNexoClass NowyNexo()
        {
            InsertNexoClass nexo = new InsertNexoClass();
            SqlConnectionVars vars = new SqlConnectionVars(Common.Enums.DbType.SqlServer) { Server = Serwer, User = "sa", Password = "x", WinAuth = false };
            // The field is private, so it is set by reflection.
            typeof(InsertNexoClass).GetField("sqlConnectionVars", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(nexo, vars);
            return nexo;
        }

        private static InsertNexoClass Zalogowany()
        {
            InsertNexoClass nexo = NowyNexo();
            // UruchomSfere precedes Zaloguj and uses the same company name; the login error text
            // becomes the assert message.
            nexo.UruchomSfere("Demo", NexoProducts.Rewizor);
            Assert.True(nexo.Zaloguj(Serwer, "Demo", "szef", "tajne", false, null, out string err), err);
            return nexo;
        }

        [Fact]
        public void Zaloguj_LogsInAndLoadsTheCompany()
        {
            InsertNexoClass nexo = Zalogowany();

            Assert.Equal("5250001009", nexo.Firma.NIP);
            // NazwaProgramFK is the company name without the "Nexo_" prefix of its database.
            Assert.Equal("Demo", nexo.Firma.NazwaProgramFK);
            Assert.Equal("Zakup krajowy", nexo.TransakcjeZakupu.Single().Nazwa);
            Assert.Equal(1, nexo.RejestryVatZakupu.Single().Transakcja);
            Assert.Equal("szef", nexo.USER);
        }

        [Fact]
        public void Zaloguj_WrongPassword_Refused()
        {
            InsertNexoClass nexo = NowyNexo();
            nexo.UruchomSfere("Demo", NexoProducts.Rewizor);

            // The exact message is expected, and USER empty with Firma null shows nothing of the
            // company was loaded.
            Assert.False(nexo.Zaloguj(Serwer, "Demo", "szef", "zle", false, null, out string err));
            Assert.Equal("Niepoprawne hasło", err);
            Assert.Equal(string.Empty, nexo.USER);
            Assert.Null(nexo.Firma);
        }

        [Fact]
        public void LoginDialog_WithoutNexoSqlServer_OffersNoProductAndDoesNotLogIn()
        {
            // The products a company may be opened with come from nexo's licence rows on its SQL
            // Server; without it the dialog shows the error and OK does not log in.
            InsertNexoClass nexo = NowyNexo();
            // The field is declared on the base class, so it is looked up through BaseType;
            // filling it gives the dialog a company list without Init.
            typeof(InsertNexoClass).BaseType.GetField("all_firmy_fk", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(nexo, new System.Collections.Generic.List<string> { "Demo" });
            using (LoginNexoDialogBase dlg = new LoginNexoDialogBase(nexo))
            {
                dlg.SetDefaultFirma("Demo");
                // ShowDialog blocks, so the checks run in the Shown handler inside the dialog's
                // loop: click OK, expect a non-empty error label, then close.
                dlg.Shown += (s, e) =>
                {
                    Control ok = dlg.Controls.Find("okButton", true).Single();
                    ((Button)ok).PerformClick();
                    Assert.False(string.IsNullOrEmpty(dlg.Controls.Find("bladLabel", true).Single().Text));
                    dlg.Close();
                };
                // A result other than OK, no DialogItemResult and a null Sfera show that OK did
                // not start a session.
                Assert.NotEqual(DialogResult.OK, dlg.ShowDialog());
                Assert.Null(dlg.DialogItemResult);
                Assert.Null(nexo.Sfera);
            }
        }

        [Fact]
        public void Kontrahenci_AddFindByNipAndList()
        {
            InsertNexoClass nexo = Zalogowany();
            PodmiotInsertNexoCreator creator = new PodmiotInsertNexoCreator(nexo);

            bool ok = creator.Create(new KontrahentInsertNexoItem { NazwaSkrot = "ABC", Nazwa = "ABC Handel", NIP = "1132853869", Ulica = "Polna", NrDomu = "2", KodPocztowy = "00-002", Miejscowosc = "Kraków", Email = "biuro@abc.pl" });

            Assert.True(ok, creator.Error);
            ExistResult r = nexo.KontrahentExistByNip("1132853869");
            Assert.True(r.Exist);
            // IdFk is converted to int before it is compared with the ItemId the NIP lookup
            // returns.
            Assert.Equal(Convert.ToInt32(creator.IdFk), r.ItemId);
            Assert.False(nexo.KontrahentExistByNip("0000000000").Exist);
            // GetKontrahenci refills KontrahenciList, which is read right after.
            nexo.GetKontrahenci();
            Assert.Equal("ABC", nexo.KontrahenciList.Single().Akronim);
        }

        [Fact]
        public void Kontrahent_DuplicateShortName_RefusedWithSferaMessage()
        {
            InsertNexoClass nexo = Zalogowany();
            Assert.True(new PodmiotInsertNexoCreator(nexo).Create(new KontrahentInsertNexoItem { NazwaSkrot = "ABC", Nazwa = "ABC Handel", NIP = "1132853869" }));
            PodmiotInsertNexoCreator second = new PodmiotInsertNexoCreator(nexo);

            // Same NazwaSkrot with another NIP is refused, and the error is expected to name the
            // short name.
            Assert.False(second.Create(new KontrahentInsertNexoItem { NazwaSkrot = "ABC", Nazwa = "Inna", NIP = "5213000000" }));
            Assert.Contains("ABC", second.Error);
        }

        [Fact]
        public void RejestrVat_PurchaseInvoiceWithJpkProcedure_SavedAndReadBack()
        {
            InsertNexoClass nexo = Zalogowany();
            PodmiotInsertNexoCreator pc = new PodmiotInsertNexoCreator(nexo);
            Assert.True(pc.Create(new KontrahentInsertNexoItem { NazwaSkrot = "DOST", Nazwa = "Dostawca SA", NIP = "7740001454" }), pc.Error);
            // Refreshed so that KontrahenciList.Single() returns the supplier just made.
            nexo.GetKontrahenci();

            RejestrVatInsertNexoItem rvat = new RejestrVatInsertNexoItem
            {
                Typ = TypRejestru.Zakup,
                NumerDokumentu = "FV/12/2024",
                DataWystawienia = new DateTime(2024, 3, 5),
                DataDokumentu = new DateTime(2024, 3, 5),
                DataOtrzymania = new DateTime(2024, 3, 6),
                MiesiacOdliczenia = new DateTime(2024, 3, 1),
                Podmiot = nexo.KontrahenciList.Single(),
                Rejestr = nexo.RejestryVatZakupu.Single(),
                Transakcja = nexo.TransakcjeZakupu.Single()
            };
            // The procedure is taken from ProceduryJpk by Kod; Single throws unless exactly one
            // matches.
            rvat.KodyJpkVat.Add(nexo.ProceduryJpk.Single(a => a.Kod == "SPLIT_PAYMENT"));
            // Net 1000 plus VAT 230 gives the 1230 gross expected after reading the entry back.
            PozycjaVatInsertNexo poz = new PozycjaVatInsertNexo(nexo, TypRejestru.Zakup, nexo.NazwyStawekVat);
            poz.KwotaNetto = 1000m;
            poz.KwotaVat = 230m;
            rvat.Pozycje.Add(poz);
            RejestrVatInsertNexoCretor creator = new RejestrVatInsertNexoCretor(nexo);

            Assert.True(creator.Create(rvat), creator.Error);

            // ReturnObject carries the new entry's Id, which GetRejestrVatByID reads back.
            CreatorRvarReturnItem ret = (CreatorRvarReturnItem)creator.ReturnObject;
            RejestrVatInsertNexoItem back = nexo.GetRejestrVatByID(ret.Id);
            Assert.Equal(TypRejestru.Zakup, back.Typ);
            Assert.Equal("FV/12/2024", back.NumerDokumentu);
            Assert.Equal(1230m, back.BruttoRazem);
            Assert.Equal("SPLIT_PAYMENT", back.KodyJpkVat.Single().Kod);
            Assert.Equal("RZ", back.Rejestr.Kod);
            Assert.Equal(1000m, back.Pozycje.Single().KwotaNetto);
            Assert.True(nexo.DocumentExist("FV/12/2024", nexo.KontrahenciList.Single().ID));
        }

        [Fact]
        public void RejestrVat_WithoutContractorNumber_RefusedWithSferaMessages()
        {
            InsertNexoClass nexo = Zalogowany();
            // No NumerDokumentu, and contractor 99 is not in the database; the error is expected
            // to name both fields and ReturnObject to stay null.
            RejestrVatInsertNexoItem rvat = new RejestrVatInsertNexoItem { Typ = TypRejestru.Zakup, DataWystawienia = new DateTime(2024, 3, 5), Podmiot = new KontrahentItem { ID = 99 } };
            PozycjaVatInsertNexo poz = new PozycjaVatInsertNexo(nexo, TypRejestru.Zakup, nexo.NazwyStawekVat);
            poz.KwotaNetto = 100m;
            rvat.Pozycje.Add(poz);
            RejestrVatInsertNexoCretor creator = new RejestrVatInsertNexoCretor(nexo);

            Assert.False(creator.Create(rvat));
            Assert.Contains("Numer dokumentu", creator.Error);
            Assert.Contains("Podmiot", creator.Error);
            Assert.Null(creator.ReturnObject);
        }

        [Fact]
        public void Deklaracje_Pit5FieldsRead()
        {
            InsertNexoClass nexo = Zalogowany();

            // The declaration is taken from the logged-in Sfera and picked by the start of its
            // period.
            Deklaracja d = nexo.Sfera.Deklaracje().Dane.Wszystkie(a => a.Okres.DataPoczatkowa == new DateTime(2024, 3, 1)).Single();
            var pit = d.GetPit5Dane();

            Assert.Equal(10000.50m, pit.Przychod);
            Assert.Equal(2000m, pit.Koszty);
            Assert.Equal(1520m, pit.Podatek);
            // A field the declaration lacks gives an empty string rather than null.
            Assert.Equal(string.Empty, d.GetPoleDek("99"));
        }
    }
}
