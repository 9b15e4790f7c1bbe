using System;
using System.Linq;
using Common.Enums;
using Meltalix.DB.Model;
using NHibernate;
using Xunit;

namespace Meltalix.DB.Tests
{
    [Collection("PostgreSQL")]
    public class DbTests
    {
        private readonly DbFixture fx;
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public DbTests(DbFixture fx)
        {
            this.fx = fx;
        }

        private T Save<T>(ISession s, T entity)
        {
            using (var tr = s.BeginTransaction())
            {
                s.Save(entity);
                tr.Commit();
            }
            return entity;
        }

        [Fact]
        public void CreateDbFactory_EmptyDatabase_GetsEveryTableAndOpensSessions()
        {
            Assert.True(fx.Created, fx.Db.Error?.ToString());
            using (var s = DbCore.GetCurrentSession())
            {
                var tables = s.CreateSQLQuery("SELECT count(*) FROM information_schema.tables WHERE table_schema = current_schema()").UniqueResult();
                Assert.Equal(DbCore.SessionFactory.GetAllClassMetadata().Count, Convert.ToInt32(tables));
            }
        }

        [Fact]
        public void CreateDbFactory_ServerRefuses_ReturnsFalseAndKeepsFactory()
        {
            var before = DbCore.SessionFactory;
            var dc = new DbCore();
            Assert.False(dc.CreateDbFactory(DbFixture.ConnectionString + ";Password=zle-haslo", false, false));
            Assert.NotNull(dc.Error);
            Assert.Same(before, DbCore.SessionFactory);
            Assert.Equal(DbFixture.ConnectionString, DbCore.ConnectionString);
        }

        [Fact]
        public void AddDaneFaktury_SavesOcrResultForClient()
        {
            int id;
            using (var s = DbCore.GetCurrentSession())
            {
                var knt = Save(s, new Kontrahenci { Nazwa = "F " + tag });
                var user = Save(s, new Users { Name = "u" + tag });
                id = Savers.AddDaneFaktury(s, knt, "/skany/f.pdf", "<Faktura/>", 0.85m, true, DaneFakturyType.KSeF, user, new DateTime(2024, 3, 1), "a@b.pl", 7).ID;
            }
            using (var s = DbCore.GetCurrentSession())
            {
                var df = s.Get<DaneFaktury>(id);
                Assert.Equal("F " + tag, df.Kontrahent.Nazwa);
                Assert.Equal("<Faktura/>", df.Xml);
                Assert.Equal(DaneFakturyStatus.Nowy, df.Status);
                Assert.Equal(TypRejestruView.Sprzedaz, df.TypeDoc);
                Assert.Equal(DaneFakturyType.KSeF, df.DaneFakturyType);
                Assert.Equal("u" + tag, df.OsobaSkanujaca.Name);
                Assert.Equal(new DateTime(2024, 3, 1), df.DataSkanowania);
                Assert.Equal("7", df.EmailId);
                Assert.Equal(df.ID, s.Get<Kontrahenci>(df.Kontrahent.ID).DaneFaktur.Single().ID);
            }
        }

        [Fact]
        public void AddDaneWyciag_SavesStatementForClient()
        {
            int id;
            using (var s = DbCore.GetCurrentSession())
            {
                var knt = Save(s, new Kontrahenci { Nazwa = "W " + tag });
                id = Savers.AddDaneWyciag(s, knt, "/skany/w.pdf", "{\"saldo\":1}", new DateTime(2024, 1, 1), new DateTime(2024, 1, 31)).ID;
            }
            using (var s = DbCore.GetCurrentSession())
            {
                var dw = s.Get<DaneWyciag>(id);
                Assert.Equal("W " + tag, dw.Kontrahent.Nazwa);
                Assert.Equal("{\"saldo\":1}", dw.WyciagJson);
                Assert.Equal(DaneWyciaguStatus.Nowy, dw.Status);
                Assert.Equal(new DateTime(2024, 1, 31), dw.OkresDo);
                Assert.True(dw.Local);
            }
        }

        [Fact]
        public void BankAccount_Import_HoldsTheImportsOfThatAccount()
        {
            int id, importId;
            using (var s = DbCore.GetCurrentSession())
            {
                var konto = Save(s, new BankAccount { Name = "K " + tag, Number = "27114020040000300201355387", CreatedOn = DateTime.Now, Active = true });
                Save(s, new BankAccount { Name = "Inne " + tag, CreatedOn = DateTime.Now });
                importId = Save(s, new BankImport { Account = konto, NrWyciagu = "1/" + tag }).ID;
                id = konto.ID;
            }
            using (var s = DbCore.GetCurrentSession())
            {
                Assert.Equal(importId, s.Get<BankAccount>(id).Import.Single().ID);
            }
        }

        [Fact]
        public void UserConfig_ValueBelongsToItsUserAndIsOverwritten()
        {
            using (var s = DbCore.GetCurrentSession())
            {
                var jan = Save(s, new Users { Name = "jan" + tag });
                var ewa = Save(s, new Users { Name = "ewa" + tag });
                s.SaveUserConfigValue(UserConfigKey.SMTPPort, jan, 25);
                s.SaveUserConfigValue(UserConfigKey.SMTPPort, jan, 587);

                Assert.Equal(587, s.GetUserConfigValue<int>(UserConfigKey.SMTPPort, jan));
                Assert.Equal("587", UserConfigWrapper.GetConfigValue(UserConfigKey.SMTPPort, jan));
                Assert.Equal(-1, s.GetUserConfigValue<int>(UserConfigKey.SMTPPort, ewa));
                Assert.Equal(1, s.Query<UserConfig>().Count(q => q.Users.ID == jan.ID));
            }
        }

        [Fact]
        public void LoadKontrahenci_FiltersByActivitySuspensionAndType()
        {
            using (var s = DbCore.GetCurrentSession())
            {
                Save(s, new Kontrahenci { Nazwa = "B " + tag });
                Save(s, new Kontrahenci { Nazwa = "A " + tag, TypPodmiotu = null });
                Save(s, new Kontrahenci { Nazwa = "N " + tag, Aktywny = false });
                Save(s, new Kontrahenci { Nazwa = "Z " + tag, DataZawieszeniaOd = DateTime.Today.AddDays(-5) });
                Save(s, new Kontrahenci { Nazwa = "K " + tag, DataZawieszeniaOd = DateTime.Today.AddDays(-5), DataZawieszeniaDo = DateTime.Today.AddDays(-1) });
                Save(s, new Kontrahenci { Nazwa = "P " + tag, TypPodmiotu = TypPodmiotuDB.PodmiotAml });

                string Names(System.Collections.Generic.List<Kontrahenci> l) => string.Join(",", l.Where(k => k.Nazwa.EndsWith(tag)).Select(k => k.Nazwa[0]));
                Assert.Equal("A,B,K,Z", Names(DataLoaders.LoadKontrahenci(s)));
                Assert.Equal("N", Names(DataLoaders.LoadKontrahenci(s, false, false)));
                Assert.Equal("Z", Names(DataLoaders.LoadKontrahenci(s, true, true)));
                Assert.Equal("P", Names(DataLoaders.LoadKontrahenci(s, true, false, TypPodmiotuDB.PodmiotAml)));
                Assert.Equal("A,B,K,P,Z", Names(DataLoaders.LoadKontrahenci(s, true, false, TypPodmiotuDB.Wszystkie)));
            }
        }

        [Fact]
        public void KontrahentAndUserExtensions_ComputeAddressNameAndCaretaker()
        {
            int id;
            using (var s = DbCore.GetCurrentSession())
            {
                var ola = Save(s, new Users { Name = "ola" + tag, ImieNazwisko = "Ola Nowak" });
                var kadry = Save(s, new Users { Name = "kadry" + tag });
                var k = Save(s, new Kontrahenci { Nazwa = "Firma " + tag, OptimaLogin = "L" + tag, Ulica = "Polna", NrDomu = "5", NrLokalu = "2", KodPocztowy = "00-950", Miejscowosc = "Warszawa", OpiekunKadry = kadry });
                Save(s, new KlientOpiekun { Klient = k, User = ola, TypOpiekuna = TypOpiekuna.Ksiegowosc, DataPoczatkowa = new DateTime(2024, 1, 1), DataKoncowa = new DateTime(2024, 12, 31) });
                id = k.ID;
            }
            using (var s = DbCore.GetCurrentSession())
            {
                var k = DataLoaders.GetClient(s, "L" + tag);
                Assert.Equal(id, k.ID);
                Assert.Equal("Firma " + tag + "\nPolna 5/2\n00-950 Warszawa", k.ToAdress());
                Assert.Equal("Ola Nowak", k.Opiekun(TypOpiekuna.Ksiegowosc, new DateTime(2024, 12, 31)).FriendlyName());
                // Outside the assignment's dates, or for another type, the HR caretaker stands in.
                Assert.Equal("kadry" + tag, k.Opiekun(TypOpiekuna.Ksiegowosc, new DateTime(2025, 1, 1)).FriendlyName());
                Assert.Equal("kadry" + tag, k.Opiekun(TypOpiekuna.Kadry, new DateTime(2024, 6, 1)).FriendlyName());
            }
        }

        [Fact]
        public void SchematWindykacji_Deleted_KeepsItsClients()
        {
            int id;
            using (var s = DbCore.GetCurrentSession())
            {
                var schemat = Save(s, new SchematWindykacji { Kod = "S" + tag, Nazwa = "Schemat " + tag });
                id = Save(s, new Kontrahenci { Nazwa = "S " + tag, SchematWindykacji = schemat }).ID;
            }
            using (var s = DbCore.GetCurrentSession())
            using (var tr = s.BeginTransaction())
            {
                s.Delete(s.Query<SchematWindykacji>().Single(x => x.Kod == "S" + tag));
                tr.Commit();
            }
            using (var s = DbCore.GetCurrentSession())
            {
                var k = s.Get<Kontrahenci>(id);
                Assert.Equal("S " + tag, k?.Nazwa);
                Assert.Null(k.SchematWindykacji);
            }
        }

        [Fact]
        public void Cennik_RejestrCzynnosci_HoldsTheActivitiesPricedByThatEntry()
        {
            int id;
            using (var s = DbCore.GetCurrentSession())
            {
                var cennik = Save(s, new Cennik { Nazwa = "Porada " + tag, Wartosc = 150m, Aktywne = true });
                foreach (var nazwa in new[] { "C1 " + tag, "C2 " + tag })
                {
                    var k = Save(s, new Kontrahenci { Nazwa = nazwa });
                    Save(s, new RejestrCzynnosciKnt { Kontrahenci = k, Cennik = cennik, Start = new DateTime(2024, 3, 4, 9, 0, 0), CzasTrwania = 60, Okres = new DateTime(2024, 3, 1), Wartosc = 150m });
                }
                id = cennik.ID;
            }
            using (var s = DbCore.GetCurrentSession())
            {
                var czynnosci = s.Get<Cennik>(id).RejestrCzynnosciKnt;
                Assert.Equal(new[] { "C1 " + tag, "C2 " + tag }, czynnosci.Select(c => c.Kontrahenci.Nazwa).OrderBy(n => n));
            }
        }

        [Fact]
        public void Konfiguracja_SavedValueIsReadByHelpers()
        {
            using (var s = DbCore.GetCurrentSession())
            {
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.DocumentsPath, "/dok/" + tag, s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.OcrThreads, 4, s);

                Assert.Equal("/dok/" + tag, KonfiguracjaTableHelper.DocumentsPath);
                Assert.Equal(4, ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.OcrThreads, s, 1));
                Assert.True(ConfiguractionWrapper.GetConfigValue<bool>(KonfiguracjaField.ZeusEnable, s, true));
                Assert.Equal(System.IO.Path.Combine("/dok/" + tag, "Kancelaria", "12"), new Kontrahenci { ID = 12 }.KancelariaDokDir());
            }
        }

        [Fact]
        public void ValidateEntity_TextLongerThanColumn_Throws()
        {
            new Kontrahenci { NIP = "1234567890" }.ValidateEntity();
            var ex = Assert.Throws<Exception>(() => new Kontrahenci { NIP = "123-456-78-90" }.ValidateEntity());
            Assert.Contains("NIP", ex.Message);
        }
    }
}
