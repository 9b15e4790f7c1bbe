/*
 * Keeps its own NHibernate session on the payer database and answers queries about payers, users,
 * locks, sets (Zestaw) and the documents in them. The constructor builds that session from
 * settings read through the meltalix session, and every other member depends on it. Documents of
 * type 4 store their settlement period as "MMyyyy" text and are tied to sets through ZestawDokum
 * rows, so period lookups go from document to link to set. CreateZestaw finds free documents with
 * raw SQL, then calls AddZestaw inside one transaction to number a new set and link each document
 * to it.
 */
using Meltalix.DB;
using Meltalix.Data.Items;
using Zeus.Logic.Interfaces;
using Platnik.DB;
using Platnik.DB.Entities;
using Platnik.DB.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using Common.Enums;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using Uzytkownik = Platnik.DB.Entities.Uzytkownik;
using Zestaw = Platnik.DB.Entities.Zestaw;

namespace Zeus.Utils
{
    public class PlatnikClass : IPlatnikClass
    {
        public ISession Session { get; private set; }

        /// <summary>
        /// Each read runs a new query, so the list is never cached between calls.
        /// </summary>
        public List<PlatnikItem> Platnicy { get { return GetPlatnicy(); } }

        public List<Uzytkownik> Uzytkownicy { get { return GetUzytkownicy(); } }

        private List<PlatnikItem> GetPlatnicy()
        {
            // Only identity rows with StatusDane "K" are used; each becomes a PlatnikItem, and the
            // list is sorted by short name.
            return Session.Query<PlatnIdent>().Where(a => a.StatusDane == ("K"))
                  .Select(x => new PlatnikItem() { NazwaSkr = x.Platnik.NAZWASKR, PlatnikId = x.Platnik.ID, NIP = x.Nip, PESEL = x.Pesel })
                  .OrderBy(v => v.NazwaSkr).ToList();
        }

        public Zestaw GetZestawById(int zestawId)
        {
            // NHibernate's Get returns null when no set has this id.
            return Session.Get<Zestaw>(zestawId);
        }

        public List<Zestaw> GetZestawyDoWyslania()
        {
            // Sets waiting to be sent are the ones whose Statuspt is "N".
            return Session.Query<Zestaw>().Where(x => x.Statuspt == "N").ToList();
        }
        
        public Zestaw GetZestawByOkres(DateTime okres, int platnikId)
        {
            // The period text is a two-digit month followed by a four-digit year, so month 3
            // becomes "03" and then the year's digits.
            string okrStr = okres.ToString("MMyyyy");
            // The query has no ordering, so if several type-4 documents match the payer and
            // period, which one is taken is not defined.
            Dokument dok =
                Session.Query<Dokument>().FirstOrDefault(x => x.TYP == 4 && x.OKRROZL == okrStr && x.ID_PLATNIK == platnikId);
            if (dok == null) return null;
            ZestawDokum zd = Session.Query<ZestawDokum>()
                .FirstOrDefault(z => z.Dokument.ID_DOKUMENT == dok.ID_DOKUMENT);
            // The result is null when no document matches or the document belongs to no set.
            if (zd == null) return null;
            return zd.Zestaw;
        }

        /// <summary>
        /// Each matching document adds at most one set, taken from its first link; documents with
        /// no link are skipped. If two documents share a set, that set appears twice.
        /// </summary>
        public List<Zestaw> GetZestawyByOkres(DateTime okres, int platnikId)
        {
            var list = new List<Zestaw>();
            string okrStr = okres.ToString("MMyyyy");
            List<Dokument> DRACol =
                Session.Query<Dokument>().Where(x => x.TYP == 4 && x.OKRROZL == okrStr && x.ID_PLATNIK == platnikId).ToList();
            if (DRACol.Count == 0) return list;

            foreach (Dokument dok in DRACol)
            {
                ZestawDokum zd = Session.Query<ZestawDokum>()
                    .FirstOrDefault(z => z.Dokument.ID_DOKUMENT == dok.ID_DOKUMENT);
                if (zd != null)
                 list.Add(zd.Zestaw);
            }
            return list;
        }

        public ZusDra GetMainDraFromZestaw(int zestawId)
        {
            // The first type-4 link in the set gives the document id that is used to find the
            // ZusDra row.
            ZestawDokum zd = Session.Query<ZestawDokum>().FirstOrDefault(z => z.Zestaw.Id == zestawId && z.Dokument.TYP == 4);
            return Session.Query<ZusDra>().FirstOrDefault(x => x.IdDokument == zd.Dokument.ID_DOKUMENT);
        }

        /// <summary>
        /// This version covers all payers and adds every set linked to each document, not only the
        /// first.
        /// </summary>
        public List<Zestaw> GetZestawyByOkres(DateTime okres)
        {
            string okrStr = okres.ToString("MMyyyy");

            var q = Session.Query<Dokument>().Where(x => x.TYP == 4 && x.OKRROZL == okrStr);
            List<Zestaw> zList = new List<Zestaw>();
            // Enumerating q runs the document query, and then each document runs its own link
            // query.
            foreach (Dokument d in q)
            {
                zList.AddRange(Session.Query<ZestawDokum>().Where(z => z.Dokument.ID_DOKUMENT == d.ID_DOKUMENT).Select(v=>v.Zestaw).ToList());
            }
            return zList;
        }

        public List<int> GetWeryfList(int zestawId)
        {
            // Returns the Numer of each BladMiedzy row for the set whose Klasa is 4 or 1.
            return Session.Query<BladMiedzy>().Where(z => z.IdZestaw == zestawId && (z.Klasa == 4 || z.Klasa == 1)).Select(x => x.Numer).ToList();
        }

        public decimal GetKwotaDRA(int zestawId)
        {
            ZestawDokum doc = Session.Query<ZestawDokum>().FirstOrDefault(x => x.Zestaw.Id == zestawId && x.Dokument.TYP == 4);
            // Returns zero for a set with no type-4 document. It also returns zero below when the
            // DRA amount is null.
            if (doc == null) return decimal.Zero;

            ZusDra dra = Session.Query<ZusDra>().FirstOrDefault(x => x.IdDokument == doc.Dokument.ID_DOKUMENT);
            if (dra.Ix2Kwdozaplaty == null) return decimal.Zero;

            return Convert.ToDecimal(dra.Ix2Kwdozaplaty.Value);
        }

        public bool IsZestawSend(int zestawId)
        {
            // Reads STATUSPT straight from the ZESTAW table. This overload treats only "W" as
            // sent.
            string query = string.Format("select [STATUSPT] FROM ZESTAW where ID={0}", zestawId);
            string stat = Session.CreateSQLQuery(query).UniqueResult<string>();
            return stat == "W";
        }



        public bool IsZestawSend(Zestaw z)
        {
            // The entity overload counts both "W" and "Z" as sent.
            if (z.Statuspt == "W" || z.Statuspt == "Z") return true;
            return false;
        }

        private List<Uzytkownik> GetUzytkownicy()
        {
            // The list always starts with an ADMINISTRATOR entry with ID 0 that is built here and
            // not read from the database; active users with Status "A" follow it.
            List<Uzytkownik> list = new List<Uzytkownik>() { 
                new Uzytkownik() { ID = 0, Login = "ADMINISTRATOR" }
            };
            
            list.AddRange(Session.Query<Uzytkownik>().Where(a => a.Status == "A").ToList());
            return list;
        }

        public IUzytkownik GetUzytkownik(int id)
        {
            // Id 0 returns a new instance of that built-in administrator on every call.
            if (id == 0) return new Uzytkownik() { ID = 0, Login = "ADMINISTRATOR" };
            return Session.Get<Uzytkownik>(id);
        }

        public IUzytkownik GetUzytkownik(string login)
        {
            // A null or empty login throws before any lookup.
            if (string.IsNullOrEmpty(login)) throw new Exception("Brak nazwy użytkownika");
            // Only the administrator name is matched without regard to case; other logins go to
            // the query unchanged.
            if (login.ToUpper().Equals("ADMINISTRATOR")) return new Uzytkownik() { ID = 0, Login = "ADMINISTRATOR" };
            return Session.Query<Uzytkownik>().FirstOrDefault(x => x.Login == login);
        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="meltalixSession">Obiekt sesji z bazy meltalix.</param>
        public PlatnikClass(ISession meltalixSession)
        {
            // Every connection setting is read from the meltalix session's configuration; this
            // class opens its own session factory against the payer database and never uses that
            // session for queries.
            DbType t = (DbType)ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.PlatnikDbType, meltalixSession, 0);
            
            // jsonConn holds a JSON object that is loaded into SqlConnectionVars, and defCat holds
            // the database name.
            string jsonConn = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.PlatnikSqlConfig, meltalixSession, null);
            string defCat = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.PlatnikSqlDbName, meltalixSession, null);

            // Without a stored connection object no connection string can be built, so
            // construction fails and names the meltalix database that was checked.
            if (string.IsNullOrEmpty(jsonConn))
                throw new Exception("Brak konfiguracji SQL Platnika w bazie " + meltalixSession.Connection.Database);

            SqlConnectionVars vars = new SqlConnectionVars(t);
            vars.LoadJsonObject(jsonConn);
            // DbName is assigned after the JSON is loaded, so this setting's value is the last one
            // written.
            vars.DbName = defCat;
            MainDB db = new MainDB();
            db.CreateFactory(vars.GetConnString(), t);
            // Session is assigned only here, from the factory just created for the payer
            // connection string and database type.
            Session = db.GetCurrentSession();
        }

        public Platnik.DB.Entities.Platnik GetPlatnik(int id)
        {
            return Session.Get<Platnik.DB.Entities.Platnik>(id);
            }

        public IPlatnIdent GetPlatnikIden(int id)
        {
            // Returns the payer's identity with StatusDane "K", or null if there is none.
            return Session.Query<PlatnIdent>().FirstOrDefault(x => x.Platnik.ID == id && x.StatusDane == "K");
        }

        public IPlatnIdent GetPlatnikIdenBySkr(string skrot)
        {
            return Session.Query<PlatnIdent>().FirstOrDefault(x => x.Platnik.NAZWASKR == skrot && x.StatusDane == "K");
        }
        
        public void CheckBlokada(int glownyPlatnik, string platnikSkr, int userId)
        {
            // Locks held by userId itself are ignored. The short-name lock is checked first and
            // then the main payer's lock; the first one found throws with the computer name, and
            // if neither exists the method returns normally.
            Blokada blk = Session.Query<Blokada>().FirstOrDefault(x => x.Platnik.NAZWASKR == platnikSkr && x.Uzytkownik.ID != userId);
            if (blk != null)
                throw new Exception("Firma zablokowana przez komputer " + blk.Komputer);

            blk = Session.Query<Blokada>().FirstOrDefault(x => x.Platnik.ID == glownyPlatnik && x.Uzytkownik.ID != userId);
            if (blk != null)
                throw new Exception("Na płatnika głównego nałożona jest blokada przez komputer [" + blk.Komputer + "]");
        }

        public int CreateZestaw(string zestawName, int platnikId)
        {
            // Selects top-level documents (ID_DOK_NAD 0) with STATUSPT 'N' for the payer that are
            // not yet in any set whose status is 'N', newest DATA first.
            string query = "SELECT DOKUMENT.ID_DOKUMENT FROM DOKUMENT LEFT JOIN ZUSZSWA ZSWA ON(DOKUMENT.ID_DOKUMENT = ZSWA.ID_DOKUMENT)"
                           + string.Format("WHERE DOKUMENT.ID_PLATNIK = {0} AND ID_DOK_NAD = 0 AND DOKUMENT.STATUSPT = 'N' ", platnikId)
                           + "AND NOT EXISTS(SELECT id_dokument FROM zestaw_dokum zd, zestaw zes WHERE "
                           + "zd.id_dokument = DOKUMENT.ID_DOKUMENT AND zes.id = zd.id_zestaw AND zes.statuspt = 'N') ORDER BY DATA DESC";

            var o = Session.CreateSQLQuery(query).List<object>();

            // With no free documents the method throws and no set is created.
            if (o.Count == 0) 
                throw new Exception("Błąd zapytania. Brak w Płatniku dokumentów do stworzenia zestawu.");

            List<int> lista = new List<int>();
            foreach (object item in o)
            {
                // Each row is a single scalar id, which is converted to int.
                lista.Add(Convert.ToInt32(item));
            }

            int newid = -1;
            // The set and all its links are saved in one transaction; the new Id is read once the
            // commit has run.
            using (ITransaction tran = Session.BeginTransaction())
            {
                var zes = AddZestaw(platnikId, zestawName, lista);
                tran.Commit();
                newid = zes.Id;
            }
            return newid;
        }
        
        private Zestaw AddZestaw(int platnikId, string nazwa, List<int> list)
        {
            int nr = 0;
            
            // The Any check keeps Max from running over no rows. Numbering starts at 1 for a payer
            // with no sets; if the highest Numer is 7, the new set gets 8.
            if (Session.Query<Zestaw>().Any(x => x.Platnik.ID == platnikId))
                nr = Session.Query<Zestaw>().Where(x=>x.Platnik.ID == platnikId).Max(z => z.Numer);

            Platnik.DB.Entities.Platnik plat = GetPlatnik(platnikId);
            // An unknown payer throws before anything is saved.
            if (plat == null) throw new Exception(string.Format("Brak płatnika z ID {0}",platnikId));

            Zestaw z = new Zestaw()
                           {
                               Platnik = plat, 
                               Numer = nr + 1,
                               Nazwa = nazwa,
                               DataUtwZest = DateTime.Today,
                           };
            // The set is saved before the links that refer to it.
            Session.SaveOrUpdate(z);

            foreach (int dok in list)
            {
                Dokument doc = Session.Get<Dokument>(dok);
                // A missing document throws here, so control leaves before the Commit in
                // CreateZestaw.
                if (doc == null) throw new Exception(string.Format("Brak dokumentu z ID {0}",dok));

                ZestawDokum zd = new ZestawDokum()
                                     {
                                         Dokument = doc,
                                         Zestaw = z
                                     };
                Session.SaveOrUpdate(zd);
            }
            return z;
        }
    }
}
