/*
 * Serves one client firm from the application's own database as an accounting-program source. Init
 * must run first: it sets up the context, creates the static MasterJpkProgram if none exists yet,
 * and reads the names of unlocked users. Logging in or switching firm stores the firm code and
 * loads, in order, the firm's data from the master client list, its counterparties, a fixed VAT
 * rate table and the JPK codes. Counterparty and VAT lookups work on these loaded lists, which
 * Wyloguj clears. Bank, register, schedule and sync members return empty or fixed values.
 */
using Common.Enums;
using Common.FK.Items;
using Common.Functions;
using Telrivan.API.Items;
using Meltalix.Business.Items;
using Meltalix.Business.Sources;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Common.JpkProgram
{
    public class JpkProgramClass : ProgramFkBase, System.IDisposable, IProgramFKClass
    {
        /// <summary>
        /// Shared by all instances and created only when it is still null, so later Init calls keep
        /// the instance built with the first context.
        /// </summary>
        public static MasterJpkProgram ProgamFk { get; set; }
        public string NazwaFirmy { get; private set; } = string.Empty;
        public JpkProgramClass()
        {
        }

        /// <summary>
        /// base.Init runs first so that ContextApp is set before the master and the user query use
        /// it.
        /// </summary>
        public override void Init(IContextApp contextApp)
        {
            base.Init(contextApp);
            if (ProgamFk == null)
            {
                ProgamFk = new MasterJpkProgram(contextApp);
            }
            GetOperatorzy();
        }

        /// <summary>
        /// Replaces Operatorzy with the names of users whose IsLocked is false, read anew on each
        /// Init.
        /// </summary>
        private void GetOperatorzy()
        {
            var list = ContextApp.DbSession.Query<Users>()
                .Where(x => x.IsLocked == false).Select(x => x.Name)
                .ToList();
            Operatorzy = list;
        }

        public FirmaDane Firma { get; set; }
        public List<IKontrahentItem> KontrahenciList { get; set; }
        /// <summary>
        /// This property, RejestrySprzedazy and RachunkiBankowe each build a new empty list on
        /// every read, so anything a caller adds to the returned list is gone on the next read.
        /// </summary>
        public List<string> RejestryZakup => new List<string>();

        public List<string> RejestrySprzedazy => new List<string>();

        public List<string> Operatorzy { get; private set; }

        public List<StawkaVat> NazwyStawekVat { get; private set; }

        public List<RachunekBnkItem> RachunkiBankowe => new List<RachunekBnkItem>();

        public ProgramFKTyp TypProgramu => ProgramFKTyp.MeltalixJpk;

        public void Dispose()
        {
        }

        /// <summary>
        /// kntId must hold a boxed int, because the cast throws for any other type. A document
        /// exists only when both the FK number and the counterparty id match.
        /// </summary>
        public bool DocumentExist(string nrDok, object kntId)
        {
            return ContextApp.DbSession.Query<DaneFaktury>().Any(x => x.NrDokProgramFK == nrDok && x.KontrahentKlientaId == (int)kntId);
        }

        public List<BankItem> GetBankiList()
        {
            return new List<BankItem>();
        }

        /// <summary>
        /// Returns the firm code unchanged, as GetSqlNameByFirmName does, so the code also serves
        /// as the database name.
        /// </summary>
        public string GetDatabaseName(string firma)
        {
            return firma;
        }

        /// <summary>
        /// Reading ProgamFk.Klienci reloads all clients from the database. A client whose Akronim
        /// equals NazwaFirmy is required, because its fields are read directly.
        /// </summary>
        public FirmaDane GetFirmaDane(bool dodatkowe)
        {
            var k = ProgamFk.Klienci.FirstOrDefault(x => x.Akronim == NazwaFirmy);
            return new FirmaDane
            {
                Nazwa1 = k.Nazwa,
                NIP = k.NIP,
                NazwaProgramFK = NazwaFirmy,
                Active = true,
                SqlDatabaseName = GetDatabaseName(NazwaFirmy),
                KodPocztowy = k.KodPocztowy,
                Miejscowosc = k.Miejscowosc,
                Ulica = k.Ulica,
                NrDomu = k.NrDomu,
                NrLokalu = k.NrLokalu,
                Poczta = k.Poczta
            };
        }

        /// <summary>
        /// Replaces the list with every KontrahentKlienta row, with Kod copied into Akronim. The
        /// projection runs inside the query, and PESEL is not among the copied fields.
        /// </summary>
        public void GetKontrahenci()
        {
            KontrahenciList = new List<IKontrahentItem>();
            KontrahenciList.AddRange(ContextApp.DbSession.Query<KontrahentKlienta>().Select(x => new KontrahentItem
            {
                ID = x.ID,
                Akronim = x.Kod,
                Nazwa = x.Nazwa,
                NIP = x.NIP,
                Ulica = x.Ulica,
                NrDomu = x.NrDomu,
                NrLokalu = x.NrLokalu,
                Miejscowosc = x.Miejscowosc,
                KodPocztowy = x.KodPocztowy,
                Poczta = x.Poczta
            }).ToList());
        }

        public string GetSqlNameByFirmName(string firma)
        {
            return firma;
        }

        /// <summary>
        /// Needs KontrahenciList loaded through Zaloguj or ZmienFirme, because Wyloguj sets it to
        /// null. The first counterparty with an equal NIP wins, and its ID is returned as ItemId.
        /// </summary>
        public ExistResult KontrahentExistByNip(string nip)
        {
            var k = KontrahenciList.FirstOrDefault(x => x.NIP == nip);
            if (k == null)
            {
                return new ExistResult(false);
            }
            else
            {
                return new ExistResult(true) { ItemId = k.ID };
            }
        }

        public bool KontrahentExistByPESEL(string pesel)
        {
            return KontrahenciList.Any(x => x.PESEL == pesel);
        }

        /// <summary>
        /// Compares against Akronim, which GetKontrahenci fills from the Kod column.
        /// </summary>
        public bool KontrahentKodExist(string kod)
        {
            return KontrahenciList.Any(x => x.Akronim == kod);
        }

        public PreliminarzItem GetPrzeliminarzItemById(string id)
        {
            return null;
        }

        public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
        {
            return new List<PreliminarzItem>();
        }

        public ClientDataModel LoadSynchroData(string klient_id)
        {
            return new ClientDataModel();
        }

        /// <summary>
        /// A, B and C are found by percentage; for example, B returns the entry with Wartosc 8 and
        /// ID 8. D, G, O and N are matched by name, because three entries share Wartosc 0. O and N
        /// both resolve to the NB entry. Any other symbol throws. NazwyStawekVat must be loaded,
        /// and a rate missing from it gives null.
        /// </summary>
        public StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
        {
            switch (v)
            {
                case StawkaVatSymbol.A:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 23);

                case StawkaVatSymbol.B:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 8);

                case StawkaVatSymbol.C:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 5);

                case StawkaVatSymbol.D:
                    return NazwyStawekVat.FirstOrDefault(q => q.Nazwa == DalreFen.DaneFaktury.StawkaVatMob.Item0.DescriptionAttr());

                case StawkaVatSymbol.G:
                    return NazwyStawekVat.FirstOrDefault(q => q.Nazwa == DalreFen.DaneFaktury.StawkaVatMob.ZW.DescriptionAttr());

                case StawkaVatSymbol.O:
                case StawkaVatSymbol.N:
                    return NazwyStawekVat.FirstOrDefault(q => q.Nazwa == DalreFen.DaneFaktury.StawkaVatMob.NB.DescriptionAttr());

                default:
                    throw new System.Exception($"Brak stawki VAT {v}");
            }
        }

        /// <summary>
        /// Built anew on each firm load. IDs 200 and 100 set the NB and ZW entries apart from the 0
        /// rate, since all three have Wartosc 0.
        /// </summary>
        private List<StawkaVat> GetStawkiVat()
        {
            return new List<StawkaVat>
            {
                new StawkaVat{ID = 23, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.Item23.DescriptionAttr(), Wartosc= 23},
                new StawkaVat{ID = 8, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.Item8.DescriptionAttr(), Wartosc= 8},
                new StawkaVat{ID = 5, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.Item5.DescriptionAttr(), Wartosc= 5},
                new StawkaVat{ID = 7, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.Item7.DescriptionAttr(), Wartosc= 7},
                new StawkaVat{ID = 0, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.Item0.DescriptionAttr(), Wartosc= 0},
                new StawkaVat{ID = 200, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.NB.DescriptionAttr(), Wartosc= 0},
                new StawkaVat{ID = 100, Nazwa = DalreFen.DaneFaktury.StawkaVatMob.ZW.DescriptionAttr(), Wartosc= 0},
            };
        }

        /// <summary>
        /// Clears only the firm-dependent state. Operatorzy and KodyJpkVat keep their values, and
        /// counterparty or VAT lookups need a new Zaloguj or ZmienFirme.
        /// </summary>
        public void Wyloguj()
        {
            NazwaFirmy = string.Empty;
            Firma = null;
            KontrahenciList = null;
            NazwyStawekVat = null;
        }

        private void LoadParams(string firma)
        {
            // NazwaFirmy must be set before GetFirmaDane, which uses it both to look up the client
            // and as the database name.
            NazwaFirmy = firma;
            Firma = GetFirmaDane(true);
            GetKontrahenci();
            NazwyStawekVat = GetStawkiVat();
            KodyJpkVat = FkSources.KodyJpkList();
        }
        /// <summary>
        /// Only catalog is used, as the firm code. The connection arguments are ignored, and
        /// success with an empty error is reported whenever LoadParams does not throw.
        /// </summary>
        public bool Zaloguj(string server, string catalog, string userID, string pass, bool winAuth, object dodatkowe, out string err)
        {
            LoadParams(catalog);
            err = string.Empty;
            return true;
        }

        /// <summary>
        /// Reloads all firm data for the new code, whatever with_params holds.
        /// </summary>
        public bool ZmienFirme(string firma, bool with_params)
        {
            LoadParams(firma);
            return true;
        }

        public NotaOdsetkItem GetNotaOdsetkowa(object id)
        {
            return new NotaOdsetkItem();
        }

        public int GetIloscDokByOkres(TypRejestru typRejestru, System.DateTime okres)
        {
            return 0;
        }
    }
}
