using Common.Enums;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Kancelaria.Items;
using System;
using System.Collections.Generic;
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
            var k = new Kontakt { Nazwa = "Firma Testowa", Ulica = "Polna", NrDomu = "5", NrLokalu = "2", KodPocztowy = "00-950", Poczta = "Warszawa", Miejscowosc = "Warszawa", Guid = Guid.NewGuid().ToString() };
            using (var tr = context.DbSession.BeginTransaction())
            {
                context.DbSession.Save(k);
                tr.Commit();
            }
            var listy = new List<KorespondencjaItem>
            {
                new KorespondencjaItem(context.DbSession) { Przesylka = new Przesylka { KontaktId = k.ID, KontaktTyp = KontaktTyp.Kontakty } },
                new KorespondencjaItem(context.DbSession) { Przesylka = new Przesylka { KontaktId = k.ID, KontaktTyp = KontaktTyp.Kontakty } },
            };

            byte[] pdf = new EnvelopeCreator().Create(RozmiarKoperty.DL, listy);

            string tekst = Encoding.ASCII.GetString(pdf);
            Assert.StartsWith("%PDF", tekst);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(tekst, @"/Type\s*/Page[^s]").Count);
        }
    }
}
