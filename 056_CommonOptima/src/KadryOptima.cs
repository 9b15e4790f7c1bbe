/*
 * Reads and writes HR data through the CDNPrac object model, using the OptimaClass program object
 * held by the base class. It resolves a job title from a history record, labels and classifies a
 * person's employment from their contracts and their Zatrudnienie record, and finds an employee by
 * code through an ADO session. AddCzasPracyUmowaZlecenie writes contract work time in a fixed
 * order: create a session, look up the employee, pick the contract, add one row per time item,
 * then save once. Integer absence types are mapped to fixed text codes.
 */
using CDNPrac;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Logic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Optima;
using MelnoRio;
using ADODB;
namespace Common.Optima
{
    public partial class KadryOptima : Meltalix.Data.Items.KadryFkCore, IKadryFk
    {
        /// <summary>
        /// Casts the base ProgramFK on every access, so it throws InvalidCastException if the
        /// program object is of another type.
        /// </summary>
        private OptimaClass Optima => (OptimaClass)ProgramFK;
        public KadryOptima(IProgramFKClass programFK) : base(programFK)
        {
        }
        /// <summary>
        /// Prefers the text Stanowisko on the Etat and falls back to the Nazwa of the referenced
        /// StanowiskoId; it returns an empty string when there is no Etat or no reference.
        /// </summary>
        public string GetStanowisko(CDNPrac.Historia h)
        {
            if (h.Etat == null)
            {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(h.Etat.Stanowisko))
            {
                return h.Etat.Stanowisko;
            }
            // Any exception while reading the referenced position also yields an empty string
            // instead of propagating.
            try
            {
                if (h.Etat.StanowiskoId == null)
                {
                    return string.Empty;
                }
                return h.Etat.StanowiskoId.Nazwa;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Both bounds are exclusive, so only years 1991 to 2099 count: a date in 1990 gives false
        /// and one in 2099 gives true.
        /// </summary>
        private bool IsDate(DateTime d)
        {
            return d.Year > 1990 && d.Year < 2100;
        }
        /// <summary>
        /// Any contract adds "Umowa" and a non-empty Zatrudnienie (IsEmpty == 0) adds "Etat", so
        /// both give "Umowa/Etat" and neither gives "Brak".
        /// </summary>
        private string GetZatrudnienie(CDNPrac.Pracownik p, CDNPrac.Historia h)
        {
            List<string> res = new List<string>();
            if (p.Umowy.Count > 0)
            {
                res.Add("Umowa");
            }
            if (h.Zatrudnienie.IsEmpty == 0)
            {
                res.Add("Etat");
            }
            if (res.Count > 0)
            {
                return string.Join("/", res);
            }
            return "Brak";
        }
        /// <summary>
        /// With contracts, the result is EtatUmowa only while the Zatrudnienie ends in the future,
        /// otherwise Umowa. Without contracts, an Etat that ended less than a month ago still
        /// counts, so one that ended two weeks ago gives Etat and one that ended six weeks ago
        /// gives Brak.
        /// </summary>
        private Common.Enums.TypZatrudnienia GetTypZatrudnienie(CDNPrac.Pracownik p, CDNPrac.Historia h)
        {
            if (p.Umowy.Count > 0)
            {
                if (h.Zatrudnienie.IsEmpty == 0 && h.Zatrudnienie.Do > DateTime.Now)
                {
                    return TypZatrudnienia.EtatUmowa;
                }
                return TypZatrudnienia.Umowa;
            }
            else if (h.Zatrudnienie.IsEmpty == 0 && h.Zatrudnienie.Do > DateTime.Now)
            {
                return TypZatrudnienia.Etat;
            }
            else if (h.Zatrudnienie.IsEmpty == 0)
            {
                if (h.Zatrudnienie.Do > DateTime.Now.AddMonths(-1))
                {
                    return TypZatrudnienia.Etat;
                }
            }
            return Common.Enums.TypZatrudnienia.Brak;
        }
        public CDNPrac.Pracownik GetPracownikByKod(string kod, MelnoRio.AdoSession session)
        {
            try
            {
                // Single quotes are doubled so the code stays inside the filter literal, for
                // example O'Neil becomes 'O''Neil'. Any failure of CreateObject returns null.
                return (CDNPrac.Pracownik)session.CreateObject("CDN.Pracownicy", $"PRA_Kod='{kod?.Replace("'", "''")}'");
            }
            catch
            {

                return null;
            }
        }
        /// <summary>
        /// Save is called only once, after the loop, so an exception in the lookup or in any row
        /// skips it.
        /// </summary>
        public void AddCzasPracyUmowaZlecenie(UmowaZlecenieItem uz)
        {
            MelnoRio.AdoSession session = Optima.CreateAdoSession();
            // A null result from the lookup means an unknown employee code and is reported at once.
            CDNPrac.Pracownik p = GetPracownikByKod(uz.PracownikAkronik, session);
            if (p == null)
            {
                throw new Exception($"Brak pracownika o kodzie {uz.PracownikAkronik}");
            }
            // The contract is chosen by its full number, with quotes doubled in the same way as in
            // the employee lookup.
            CDNPrac.Umowa umowa = (CDNPrac.Umowa)p.Umowy[$"UMW_NumerPelny='{uz.NumerUmowy?.Replace("'", "''")}'"];
            foreach (CzasPracyItem czasPracy in uz.CzasPracyItems)
            {
                // Each CzasPracyItem adds its own row with its time, month and year, so repeated
                // months are not merged.
                CDNPrac.IUmowaZestCzas umowaZles = (CDNPrac.IUmowaZestCzas)umowa.Zestawienie.AddNew(null);
                umowaZles.Czas.Add(czasPracy.CzasPracy);
                umowaZles.Miesiac = czasPracy.Miesiac;
                umowaZles.Rok = czasPracy.Rok;
            }
            session.Save();
        }
        /// <summary>
        /// Types 1 and 30 share one code. Any value outside 1 to 30, including zero or a negative
        /// number, throws an exception that names the value.
        /// </summary>
        private string GetKodRodzajuNieobecnosci(int t)
        {
            switch(t)
            {
                case 1:
                case 30:
                    return "url.wyp.";
                case 2:
                    return "zwol.chorob.";
                case 3:
                    return "url.opieka-zasiłek";
                case 4:
                    return "url.bezp.(111)";
                case 5:
                    return "url.okol.";
                case 6:
                    return "url.opieka-kp188";
                case 7:
                    return "url.macierz.";
                case 8:
                    return "url.rodz.";
                case 9:
                    return "url.ojcowski";
                case 10:
                    return "nieob.nieuspr.";
                case 11:
                    return "nieob.uspr.";
                case 12:
                    return "url.wych.(121)";
                case 13:
                    return "dod.url.op.-zasiłek";
                case 14:
                    return "służba wojskowa";
                case 15:
                    return "url.opieka-kp188plan";
                case 16:
                    return "urlop.rehab.";
                case 17:
                    return "url.rehab./wyp.";
                case 18:
                    return "url.rehab.";
                case 19:
                    return "url. szkoleniowy";
                case 20:
                    return "wł.dod.url.opieka";
                case 21:
                    return "wł.url.macierz.";
                case 22:
                    return "wł.url.macierz.dod.";
                case 23:
                    return "wł.url.ojcow.";
                case 24:
                    return "wł.url.opieka"; 
                case 25:
                    return "wł.url.rehab";
                case 26:
                    return "wł.url.rehab./wyp";
                case 27:
                    return "wł.url.rodz.";
                case 28:
                    return "wł.zw.chor.";
                case 29:
                    return "wł.zw.chor./wyp.";
                default:
                    throw new Exception($"Brak typu nieobecnosci dla kodu {t}");
            }
            
        }
    }
}
