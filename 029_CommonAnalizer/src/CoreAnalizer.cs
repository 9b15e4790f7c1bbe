/*
 * Base for the analyzers. It holds the NHibernate session and the client, both set by Init, and
 * collects findings in ResultsItems. It also offers helpers that upsert a related entity by tax
 * number, refresh a tax number's beneficial owners and reporting persons from the CRBR registry,
 * and build unsaved result rows. The constructor leaves the session null, so Init must run before
 * the helpers that use the field.
 */
using Common.Enums;
using Meltalix.Business.CRBR_v4;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Analizer
{
    public class CoreAnalizer
    {
        protected ISession session;
        /// <summary>
        /// Age limit in months for GetPodmioPowiazany's freshness check.
        /// </summary>
        private readonly int monthsCount = 3;

        /// <summary>
        /// Findings added by subclasses' DoAnalize. Nothing in this class clears the list, so
        /// reusing one instance across files accumulates results.
        /// </summary>
        public List<JpkAnalizeResult> ResultsItems { get; protected set; }
        public Kontrahenci Klient { get; private set; }

        public CoreAnalizer()
        {
            this.ResultsItems = new List<JpkAnalizeResult>();
        }

        /// <summary>
        /// Must run before AddPodmiotPowiazany or GetPodmioPowiazany, which rely on the session
        /// field. LoadBeneficjent takes its session as an argument instead.
        /// </summary>
        public virtual void Init(ISession session, Kontrahenci knt)
        {
            this.Klient = knt;
            this.session = session;
        }

        /// <summary>
        /// Upserts the related entity for this client and tax number. The lookup skips the age
        /// filter, so an older row is reused rather than duplicated. Setting DataUtworzenia to now
        /// also restarts that row's three-month freshness window.
        /// </summary>
        protected void AddPodmiotPowiazany(Kontrahenci klient,
            string nazwaPodmiotu, string nipPodmiotu)
        {
            using (var transaction = session.BeginTransaction())
            {
                var hasPodmiot = GetPodmioPowiazany(klient, nipPodmiotu, false);

                if (hasPodmiot == null)
                {
                    hasPodmiot = new PodmiotPowiazany()
                    {
                        Klient = klient
                    };
                }

                hasPodmiot.DataUtworzenia = DateTime.Now;
                hasPodmiot.Nazwa = nazwaPodmiotu;
                hasPodmiot.NIP = nipPodmiotu;

                session.SaveOrUpdate(hasPodmiot);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Takes the first entity matching both the client ID and the tax number. When withDataUtw
        /// is true, it returns that entity only if it was created after now minus monthsCount. For
        /// example, on 15 May a row created on 10 Feb is older than 15 Feb and yields null, as does
        /// no match at all. When withDataUtw is false, it returns any match or null.
        /// </summary>
        protected PodmiotPowiazany GetPodmioPowiazany(Kontrahenci klient,
            string nipPodmiotu, bool withDataUtw = true)
        {
            var dataFrom = DateTime.Now.AddMonths((monthsCount * -1));
            var hasPodmiot = session.Query<PodmiotPowiazany>()
                                    .FirstOrDefault(x => x.Klient.ID == klient.ID && x.NIP == nipPodmiotu);
            if (withDataUtw)
            {
                if (hasPodmiot != null)
                {
                    if (hasPodmiot.DataUtworzenia > dataFrom)
                    {
                        return hasPodmiot;
                    }
                }

                return null;
            }

            
            return hasPodmiot;
        }

        /// <summary>
        /// Replaces every stored person for a tax number with fresh registry data. For each company
        /// returned, it saves one row per beneficial owner and one per reporting person, and adds
        /// each row to the result list and, when knt is given, to the client's collection. With a
        /// null knt, rows are still stored, with Klient left null.
        /// </summary>
        protected List<Beneficjent> LoadBeneficjent(CRBRApi api, Kontrahenci knt, ISession session, string nip)
        {
            var result = new List<Beneficjent>();
            var dane = api.GetPodmiotyPowiazaneByNip(nip);

            // Returning before the deletes keeps the stored rows and the client's collection
            // when the registry returns nothing.
            if (dane == null)
            {
                return result;
            }

            // The deletes, the clearing and the inserts share one transaction, so an exception
            // before Commit rolls back the database changes. The client's in-memory collection,
            // however, may already have been cleared.
            using (var transaction = session.BeginTransaction())
            {
                // Deletion goes by NIPKontrahenta alone, so rows for this tax number are removed
                // whichever client they belong to.
                session.Query<Beneficjent>()
                       .Where(x => x.NIPKontrahenta == nip)
                       .ToList()
                       .ForEach(x => session.Delete(x));

                if (knt != null)
                {
                    knt.Beneficjenci.Clear();
                }

                foreach (var spolka in dane)
                {
                    foreach (var row in spolka.ListaBeneficjentowRzeczywistych)
                    {
                        // Owner name and PESEL come from the row's choice items through
                        // CRBRApi.GetValue, while reporting persons below use plain properties.
                        Beneficjent nowyBenef = new Beneficjent()
                        {
                            DataDodania = DateTime.Now,
                            Imie = CRBRApi.GetValue(row, ItemsChoiceType1.ImieNazwiskoNowe_ImieI),
                            Klient = knt,
                            Nazwisko = CRBRApi.GetValue(row, ItemsChoiceType1.ImieNazwiskoNowe_Nazwisko),
                            PESEL = CRBRApi.GetValue(row, ItemsChoiceType1.ImieNazwiskoNowe_Pesel),
                            NIPKontrahenta = nip,
                            TypOsoby = CRBRTypOsoby.BefenicjentRzeczywisty
                        };

                        session.Save(nowyBenef);
                        result.Add(nowyBenef);

                        if (knt != null)
                        {
                            knt.Beneficjenci.Add(nowyBenef);
                        }
                    }

                    foreach (ZglaszajacyTyp zgTyp in spolka.ListaZglaszajacych)
                    {
                        var nowyZgl = new Beneficjent()
                        {
                            DataDodania = DateTime.Now,
                            Klient = knt,
                            NIPKontrahenta = nip,
                            TypOsoby = CRBRTypOsoby.Zglaszajacy,
                            Imie = zgTyp.PierwszeImie,
                            Nazwisko = zgTyp.Nazwisko,
                            PESEL = zgTyp.PESEL
                        };

                        session.Save(nowyZgl);
                        result.Add(nowyZgl);
                        if (knt != null)
                        {
                            knt.Beneficjenci.Add(nowyZgl);
                        }
                    }
                }

                // The client is updated only after all new rows are in its collection, so one
                // Update call covers every addition.
                if (knt != null)
                {
                    session.Update(knt);
                }

                transaction.Commit();
            }

            return result;
        }

        /// <summary>
        /// Builds an unsaved result row. AnalizeType and JpkFile stay unset until
        /// SaveAnalizeResults stamps them.
        /// </summary>
        protected JpkAnalizeResult CreateItem(string nazwaKlienta,
            string nipKlienta, string nrFvat, string oznaczenia, string msg)
        {
            return new JpkAnalizeResult() { KlientName = nazwaKlienta, KlientNip = nipKlienta,
                                            NrFaktury = nrFvat, Message = msg, Oznaczenia = oznaczenia  };
        }
    }
} 
