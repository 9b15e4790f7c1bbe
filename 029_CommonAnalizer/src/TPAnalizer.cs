/*
 * Flags purchase-register rows of a JPK item whose counterparty appears connected to the analysed
 * client, adding one result item per finding to ResultsItems. Init must run first: it creates the
 * GUS (BIR) and CRBR clients and fetches the client's own registry data into klientDaneGus, which
 * DoAnalize and the natural-person checks read. For each purchase row, DoAnalize first looks for a
 * stored PodmiotPowiazany link. Otherwise it fetches the counterparty's GUS data and, for legal
 * persons, its CRBR beneficiaries, caching both per NIP for the life of the instance. The client's
 * and the counterparty's person types then pick one of four comparisons, which match first names,
 * surnames, addresses or PESEL numbers.
 */
using BIRService;
using BIRService.Models;
using Common.Enums;
using Common.Functions;
using F23.StringSimilarity;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using NHibernate;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Common.Analizer
{
    public class TPAnalizer : CoreAnalizer, IAnalizer
    {
        /// <summary>
        /// GUS results keyed by counterparty NIP; a null value stored here counts as a miss in
        /// DoAnalize and is fetched again.
        /// </summary>
        private readonly Dictionary<string, DanePodmiotu> daneGus = new Dictionary<string, DanePodmiotu>();
        /// <summary>
        /// CRBR people keyed by counterparty NIP, filled only for legal-person counterparties; an
        /// entry is never refreshed once added.
        /// </summary>
        private readonly Dictionary<string, List<Beneficjent>> daneBefenicjentow = new Dictionary<string, List<Beneficjent>>();

        private CRBRApi crbrApi;
        private BIRSearchService gus;
        /// <summary>
        /// The client's own GUS data, set in Init; DoAnalize needs Init to have run, since it uses
        /// this field together with gus and crbrApi.
        /// </summary>
        private DanePodmiotu klientDaneGus;

        public string AnalizerName => Common.Functions.Tools.DescriptionAttr(AnalizeType.TP);
        public AnalizeType AnalizeType => AnalizeType.TP;

        //Metoda wywalana na poczatku
        public override void Init(ISession session, Kontrahenci knt)
        {
            base.Init(session, knt);
            crbrApi = new CRBRApi();
            gus = new BIRSearchService("YOUR_BIR_API_KEY", true);
            // This lookup has no try block, so a failure in the registry call propagates out of
            // Init, unlike the per-row lookups in DoAnalize.
            klientDaneGus = gus.GetCompanyDataByNipId(knt.NIP);
            if (klientDaneGus.TypOsoby == TypOsobyGus.OsobaPrawna)
            {
                // The client entity itself is passed here and the returned list is discarded;
                // DoAnalize passes null instead and keeps the result.
                LoadBeneficjent(crbrApi, knt, session, knt.NIP);
            }
        }

        public void DoAnalize(AnalizParams p, JpkItem jpkItem)
        {
            // Only purchase rows are checked; sales rows are ignored.
            foreach (var jpkRow in jpkItem.Items.Where(z => z.TypRejestru == TypRejestru.Zakup))
            {
                // One database query per row: a stored link between this client and the row's NIP
                // reports a finding, and continue skips the GUS and CRBR checks for that row.
                var powiazanie = session.Query<PodmiotPowiazany>().FirstOrDefault(x => x.Klient.ID == Klient.ID && x.NIP == jpkRow.NipKontrahenta);
                if (powiazanie != null)
                {
                    ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, $"Klient jest udziałowcem w firmie {powiazanie.Nazwa}"));
                    continue;
                }

                DanePodmiotu daneKhtNab = null;
                if (daneGus.ContainsKey(jpkRow.NipKontrahenta))
                {
                    daneKhtNab = daneGus[jpkRow.NipKontrahenta];
                }

                // daneKhtNab is still null on a cache miss or when a null was cached earlier, so
                // both cases trigger a fresh GUS lookup.
                if (daneKhtNab == null)
                {
                    // pobieramy dane z gusu
                    try
                    {
                        DanePodmiotu daneGusKht = gus.GetCompanyDataByNipId(jpkRow.NipKontrahenta);
                        // Dodajemy nowe pozycje do słowika

                        if (daneGus.ContainsKey(jpkRow.NipKontrahenta))
                        {
                            // The key can exist here only with a null value from an earlier
                            // lookup; overwriting avoids the exception Add would throw on a
                            // duplicate key.
                            daneGus[jpkRow.NipKontrahenta] = daneGusKht;
                        }
                        else
                        {
                            daneGus.Add(jpkRow.NipKontrahenta, daneGusKht);
                        }

                        daneKhtNab = daneGusKht;
                    }
                    catch
                    {
                        // prawdopodobnie nieznany PESEL > pomijamy
                    }
                }
                // A failed lookup is not cached, so every later row with the same NIP calls GUS
                // again; a row without registry data produces no result.
                if (daneKhtNab != null)
                {
                    // Stays empty for natural-person counterparties, so any check reading it finds
                    // no beneficiaries for them.
                    List<Beneficjent> listBenef = new List<Beneficjent>();

                    // pobieramy dane beneficjentów danej firmy z CRBR
                    if (daneKhtNab.TypOsoby == TypOsobyGus.OsobaPrawna)
                    {
                        if (daneBefenicjentow.ContainsKey(jpkRow.NipKontrahenta))
                        {
                            listBenef = daneBefenicjentow[jpkRow.NipKontrahenta];
                        }
                        else
                        {
                            listBenef = LoadBeneficjent(crbrApi, null, session, jpkRow.NipKontrahenta);
                            // Add cannot collide, because this branch runs only when the key is
                            // missing.
                            daneBefenicjentow.Add(jpkRow.NipKontrahenta, listBenef);
                        }
                    }

                    // The client's type picks the comparison family; any other TypOsobyGus value,
                    // for either side, yields no result for the row.
                    switch (klientDaneGus.TypOsoby)
                    {
                        case TypOsobyGus.OsobaFizyczna:
                            CheckOsobaFizyczna(daneKhtNab, jpkRow, listBenef);
                            break;

                        case TypOsobyGus.OsobaPrawna:
                            CheckOsobaPrawna(daneKhtNab, jpkRow, listBenef);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The client is a natural person: it is compared with the counterparty directly, or with
        /// the counterparty's CRBR people.
        /// </summary>
        private void CheckOsobaFizyczna(DanePodmiotu pd, JpkRowItem jpkRow, List<Beneficjent> listBenef)
        {
            switch (pd.TypOsoby)
            {
                case TypOsobyGus.OsobaFizyczna:
                    CheckOsobaFiz2OsobaFiz(klientDaneGus, pd, jpkRow);
                    break;

                case TypOsobyGus.OsobaPrawna:
                    CheckOsobaFiz2OsobaPraw(klientDaneGus, jpkRow, listBenef);
                    break;
            }
        }

        /// <summary>
        /// sprz is always the client's GUS data and nab the counterparty's, as passed by
        /// CheckOsobaFizyczna.
        /// </summary>
        private void CheckOsobaFiz2OsobaFiz(DanePodmiotu sprz, DanePodmiotu nab, JpkRowItem jpkRow)
        {
            var message = string.Empty;

            // Despite the names, the first flag compares first names only and the second compares
            // surnames only; the address flag needs town, property number and postal code all
            // equal.
            bool isNameSurnameOrAdresEqual = Tools.IsEqual(sprz.Dane.Imie, nab.Dane.Imie);
            bool isPersonalDataEqual = Tools.IsEqual(sprz.Dane.Nazwisko, nab.Dane.Nazwisko);
            bool adsresFromGusEqual = Tools.IsEqual(sprz.Miejscowosc, nab.Miejscowosc) && Tools.IsEqual(sprz.NrNieruchomosci, nab.NrNieruchomosci) && Tools.IsEqual(sprz.Dane.KodPocztowy, nab.Dane.KodPocztowy);

            // Checks run from strongest to weakest and only the first hit is reported, so a row
            // gets at most one item. For example, the same surname and address with different
            // first names gives the surname-and-address message, while a matching first name alone
            // gives nothing.
            if (isNameSurnameOrAdresEqual && isPersonalDataEqual)
            {
                message = "Nazwisko i pierwsze imię sprzedawcy jest takie samo jak nazwisko i pierwsze imię nabywcy.";
            }
            else if (isPersonalDataEqual && adsresFromGusEqual)
            {
                message = "Nazwisko i adres sprzedawcy jest takie samo jak nazwisko i adres nabywcy.";
            }
            else if (adsresFromGusEqual)
            {
                message = "Adres sprzedawcy jest taki sam jak adres nabywcy.";
            }
            else if (isPersonalDataEqual)
            {
                message = "Nazwisko sprzedawcy jest takie samo jak nazwisko nabywcy.";
            }

            if (!string.IsNullOrEmpty(message))
            {
                this.ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, message));
            }
        }

        /// <summary>
        /// Beneficial owners are checked before representatives; the return on the first owner
        /// match skips the representatives entirely, so at most one item results.
        /// </summary>
        private void CheckOsobaFiz2OsobaPraw(DanePodmiotu sprz, JpkRowItem jpkRow, List<Beneficjent> listBenef)
        {
            foreach (var z in listBenef.Where(a => a.TypOsoby == CRBRTypOsoby.BefenicjentRzeczywisty).ToList())
            {
                var message = string.Empty;
                bool isNameEquals = Tools.IsEqual(sprz.Dane.Imie, z.Imie);
                bool isSurnameEquals = Tools.IsEqual(sprz.Dane.Nazwisko, z.Nazwisko);
                // A surname match is enough: the first beneficiary matching at least the surname
                // wins, even if a later one matches both names.
                if (isSurnameEquals && isNameEquals)
                {
                    message = "Nazwisko i pierwsze imię sprzedawcy jest takie samo jak nazwisko pierwsze imię beneficjenta rzeczywistego nabywcy.";
                }
                else if (isSurnameEquals)
                {
                    message = "Nazwisko sprzedawcy jest takie samo jak nazwisko beneficjenta rzeczywistego nabywcy.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    this.ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, message));
                    return;
                }
            }
            // Reached only when no beneficial owner matched; break stops at the first matching
            // representative.
            foreach (var z in listBenef.Where(a => a.TypOsoby == CRBRTypOsoby.Reprezentant).ToList())
            {
                var message = string.Empty;
                bool isNameEquals = Tools.IsEqual(sprz.Dane.Imie, z.Imie);
                bool isSurnameEquals = Tools.IsEqual(sprz.Dane.Nazwisko, z.Nazwisko);
                if (isSurnameEquals && isNameEquals)
                {
                    message = "Nazwisko i pierwsze imię sprzedawcy jest takie samo jak nazwisko i pierwsze imię reprezentanta nabywcy.";
                }
                else if (isSurnameEquals)
                {
                    message = "Nazwisko sprzedawcy jest takie samo jak nazwisko reprezentanta nabywcy.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    this.ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, message));
                    break;
                }
            }
        }

        /// <summary>
        /// The client is a legal person: a natural-person counterparty is matched by name against
        /// the client's own beneficiaries, and a legal-person counterparty by PESEL against its
        /// CRBR list.
        /// </summary>
        private void CheckOsobaPrawna(DanePodmiotu pd, JpkRowItem jpkRow, List<Beneficjent> listBenef)
        {
            switch (pd.TypOsoby)
            {
                case TypOsobyGus.OsobaFizyczna:
                    CheckOsobaPraw2OsobaFiz(pd, jpkRow);
                    break;

                case TypOsobyGus.OsobaPrawna:
                    CheckOsobaPraw2OsobaPraw(jpkRow, listBenef);
                    break;
            }
        }

        /// <summary>
        /// Uses Klient.Beneficjenci from the client entity rather than a CRBR list. Each loop
        /// breaks on its first match, so up to two items can be added per row, one for an owner and
        /// one for a representative.
        /// </summary>
        private void CheckOsobaPraw2OsobaFiz(DanePodmiotu pd, JpkRowItem jpkRow)
        {
            // Porównujemy do beneficjentów rzeczywistych Klienta
            // Beneficjenci rzeczywisci
            foreach (var z in Klient.Beneficjenci.Where(a => a.TypOsoby == CRBRTypOsoby.BefenicjentRzeczywisty).ToList())
            {
                var message = string.Empty;
                bool isNameEquals = Tools.IsEqual(pd.Dane.Imie, z.Imie);
                bool isSurnameEquals = Tools.IsEqual(pd.Dane.Nazwisko, z.Nazwisko);
                if (isSurnameEquals && isNameEquals)
                {
                    message = "Nazwisko i pierwsze imię beneficjenta rzeczywistego sprzedawcy jest takie samo jak Nazwisko i pierwsze imię nabywcy.";
                }
                else if (isSurnameEquals)
                {
                    message = "Nazwisko beneficjenta rzeczywistego sprzedawcy jest takie samo jak nazwisko nabywcy.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    this.ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, message));
                    break;
                }
            }
            // Reprezentanci
            foreach (var z in Klient.Beneficjenci.Where(a => a.TypOsoby == CRBRTypOsoby.Reprezentant).ToList())
            {
                var message = string.Empty;
                bool isNameEquals = Tools.IsEqual(pd.Dane.Imie, z.Imie);
                bool isSurnameEquals = Tools.IsEqual(pd.Dane.Nazwisko, z.Nazwisko);
                if (isSurnameEquals && isNameEquals)
                {
                    message = "Nazwisko i pierwsze imię reprezentanta sprzedawcy jest takie samo jak nazwisko i pierwsze imię nabywcy.";
                }
                else if (isSurnameEquals)
                {
                    message = "Nazwisko reprezentanta sprzedawcy jest takie samo jak nazwisko nabywcy.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    this.ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, message));
                    break;
                }
            }
        }

        /// <summary>
        /// Compares every client beneficiary with every counterparty beneficiary by PESEL; at most
        /// one item is added per row.
        /// </summary>
        private void CheckOsobaPraw2OsobaPraw(JpkRowItem jpkRow, List<Beneficjent> listBenef)
        {
            // Porównujemy Beneficjentów rzeczywistych sprzedawcy i nabywcy
            string message = string.Empty;
            // message is declared outside both loops, so a later PESEL match in the inner loop
            // overwrites an earlier one, and type pairs not listed below leave it unchanged.
            foreach (Beneficjent z in Klient.Beneficjenci.ToList())
            {
                foreach (Beneficjent t in listBenef)
                {
                    if (Tools.IsEqual(z.PESEL, t.PESEL))
                    {
                        if (z.TypOsoby == CRBRTypOsoby.BefenicjentRzeczywisty)
                        {
                            if (t.TypOsoby == CRBRTypOsoby.BefenicjentRzeczywisty)
                            {
                                message = "PESEL beneficjenta rzeczywistego sprzedawcy jest taki sam jak PESEL beneficjenta rzeczywistego nabywcy.";
                            }
                            else if (t.TypOsoby == CRBRTypOsoby.Reprezentant)
                            {
                                message = "PESEL reprezentanta nabywcy jest taki sam jak PESEL beneficjenta rzeczywistego sprzedawcy.";
                            }
                        }
                        else if (z.TypOsoby == CRBRTypOsoby.Reprezentant)
                        {
                            if (t.TypOsoby == CRBRTypOsoby.Reprezentant)
                            {
                                message = "PESEL reprezentanta sprzedawcy jest taki sam jak PESEL reprezentanta nabywcy.";
                            }
                            else if (t.TypOsoby == CRBRTypOsoby.BefenicjentRzeczywisty)
                            {
                                message = "PESEL reprezentanta sprzedawcy jest taki sam jak PESEL beneficjenta rzeczywistego nabywcy.";
                            }
                        }
                    }
                }
                // Checked after each client person's full pass over listBenef. Once message is
                // set, the outer loop stops. For example, if the first client owner shares a PESEL
                // with the counterparty's representative, that message is added and the remaining
                // client people are not compared.
                if (!string.IsNullOrEmpty(message))
                {
                    this.ResultsItems.Add(CreateItem(jpkRow.NazwaKontahenta, jpkRow.NipKontrahenta, jpkRow.NumerDokumentu, jpkRow.KodyJpk, message));
                    break;
                }
            }
        }
    }
}
