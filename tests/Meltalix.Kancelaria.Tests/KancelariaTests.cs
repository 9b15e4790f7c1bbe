/*
 * Two database-backed tests of the correspondence module. One saves a contact, builds an envelope
 * PDF for two letters addressed to it and counts the PDF's page objects. The other saves two
 * e-Nadawca letters, serves their status list from a WebServicesProcess folder, and runs
 * EnadawcaWrapper's status check and deletion. It then reloads both from the database and checks
 * the stored status, the e-Nadawca flag and the deletion file.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;
using Meltalix.Kancelaria.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meltalix.Tests.Shared;
using Xunit;

namespace Meltalix.Kancelaria.Tests
{
    [Collection("PostgreSQL")]
    public class KancelariaTests
    {
        private readonly ContextApp context;

        public KancelariaTests(DbFixture db)
        {
            context = db.Context;
        }

        [Fact]
        public void EnvelopePdfHasOnePagePerLetter()
        {
            // The contact carries a full postal address and is committed first, so the letters can
            // refer to it by its database ID.
            var k = new Kontakt { Nazwa = "Firma Testowa", Ulica = "Polna", NrDomu = "5", NrLokalu = "2", KodPocztowy = "00-950", Poczta = "Warszawa", Miejscowosc = "Warszawa", Guid = Guid.NewGuid().ToString() };
            using (var tr = context.DbSession.BeginTransaction())
            {
                context.DbSession.Save(k);
                tr.Commit();
            }
            // Two letters to the same contact; the PDF is expected to hold one page for each.
            var listy = new List<KorespondencjaItem>
            {
                new KorespondencjaItem(context.DbSession) { Przesylka = new Przesylka { KontaktId = k.ID, KontaktTyp = KontaktTyp.Kontakty } },
                new KorespondencjaItem(context.DbSession) { Przesylka = new Przesylka { KontaktId = k.ID, KontaktTyp = KontaktTyp.Kontakty } },
            };

            byte[] pdf = new EnvelopeCreator().Create(RozmiarKoperty.DL, listy);

            // ASCII decoding is enough to search the PDF's object keywords; binary stream content
            // does not matter here.
            string tekst = Encoding.ASCII.GetString(pdf);
            Assert.StartsWith("%PDF", tekst);
            // /Page followed by a character other than s counts page objects and leaves out the
            // /Pages tree node, so two letters give a count of 2.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(tekst, @"/Type\s*/Page[^s]").Count);
        }

        /// <summary>
        /// e-Nadawca (the web services stand-in): a letter of an envelope the operator has sent is
        /// marked sent, a letter still in the operator's buffer is taken back.
        /// </summary>
        [Fact]
        public void EnadawcaStatusKopertyIWycofanie()
        {
            // Only this letter has an envelope id (7), matching the entry in the served list that
            // reports it sent.
            var wyslana = new Przesylka { DataUtworzenia = DateTime.Now, Guid = Guid.NewGuid().ToString("N"), IdEnvelope = 7, StatusPrzesylki = PrzesylkaStatus.Nowa, IsENadawca = true };
            var cofnieta = new Przesylka { DataUtworzenia = DateTime.Now, Guid = Guid.NewGuid().ToString("N"), StatusPrzesylki = PrzesylkaStatus.Nowa, IsENadawca = true };
            using (var tr = context.DbSession.BeginTransaction())
            {
                context.DbSession.Save(wyslana);
                context.DbSession.Save(cofnieta);
                tr.Commit();
            }
            using (var ws = new WebServicesProcess())
            {
                // The served list gives the first letter a sent status and the second only its
                // guid.
                ws.Zapisz("enadawca/przesylki.json", "[{\"guid\":\"" + wyslana.Guid + "\",\"idEnvelope\":7,\"status\":\"wyslana\",\"dataNadania\":\"2024-06-03T10:00:00\"},"
                    + "{\"guid\":\"" + cofnieta.Guid + "\"}]");
                // Points the e-Nadawca API setting at the folder served by WebServicesProcess.
                Business.Properties.Settings.Default["Meltalix_Business_ExternalApi_ENadawcaApi"] = ws.Url + "enadawca";
                var wrapper = new EnadawcaWrapper(context, new ENadawcaApi("nadawca", "haslo"));
                var rows = new[] { wyslana, cofnieta }.Select(p => new KorespondencjaItem(context.DbSession) { Przesylka = p }).ToList();

                // Updates the letters' status from the served list, which must turn the first into
                // Wyslana.
                wrapper.CheckEnvelopeStatus(rows);
                // Deletes only the second letter; the call reports success with true.
                Assert.True(wrapper.DeleteInEnadawca(rows.Skip(1).ToList()));

                // Clearing the NHibernate session makes the Get calls below read from the
                // database, not return the cached objects changed above.
                context.DbSession.Clear();
                Assert.Equal(PrzesylkaStatus.Wyslana, context.DbSession.Get<Przesylka>(wyslana.ID).StatusPrzesylki);
                Assert.False(context.DbSession.Get<Przesylka>(cofnieta.ID).IsENadawca);
                // The deletion shows up as the second letter's guid in usuniete.json of the served
                // folder.
                Assert.Contains(cofnieta.Guid, ws.Wczytaj("enadawca/usuniete.json"));
            }
        }
    }
}
