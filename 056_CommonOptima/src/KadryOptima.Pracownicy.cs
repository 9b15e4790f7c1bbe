/*
 * Reads employees and their contracts from Optima tables with SQL, and adds absences through the
 * Optima business objects. GetPracownicy reads every contract row once. For each person, it
 * rewinds that shared recordset and scans all of it for rows with the person's id, so the work
 * grows with people times contracts. AddNieobecnosc finds the employee by code in its own session,
 * so the new absence is saved by that same session.
 */
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;

namespace Common.Optima
{
    public partial class KadryOptima
    {
        /// <summary>
        /// Employees (PRI_Typ 1) and, when asked, owners (PRI_Typ 2) of the company, each with his contracts.
        /// </summary>
        public List<PracownikItem> GetPracownicy(bool withWlasciciele = false)
        {
            List<PracownikItem> list = new List<PracownikItem>();
            // Without owners, only PRI_Typ 1 is read. With owners, no filter is applied, so rows
            // of every type are returned, not just types 1 and 2.
            ADODB.Recordset rs = Optima.GetOptimaValue("select PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ from CDN.Pracidx" + (withWlasciciele ? string.Empty : " where PRI_Typ = 1"));
            // A null result returns an empty list, and contracts are not read at all.
            if (rs == null)
            {
                return list;
            }
            ADODB.Recordset umowy = Optima.GetOptimaValue("select UMW_PraID, UMW_NumerPelny, UMW_Tytul, UMW_DataOd, UMW_DataDo from CDN.Umowy");
            // The loop relies on the recordset starting at its first record and is advanced with
            // MoveNext.
            for (int i = 0; i < rs.RecordCount; i++)
            {
                // Only type 2 becomes Wlasciciel; every other type becomes Pracownik. A DBNull
                // text field becomes an empty string through ToString.
                list.Add(new PracownikItem
                {
                    Id = Convert.ToInt32(rs.Fields["PRI_PraId"].Value),
                    Akronim = rs.Fields["PRI_Kod"].Value.ToString(),
                    Nazwisko = rs.Fields["PRI_Nazwisko"].Value.ToString(),
                    Imie = rs.Fields["PRI_Imie1"].Value.ToString(),
                    PESEL = rs.Fields["PRI_Pesel"].Value.ToString(),
                    TypPracownika = Convert.ToInt32(rs.Fields["PRI_Typ"].Value) == 2 ? Common.Enums.TypPracownika.Wlasciciel : Common.Enums.TypPracownika.Pracownik
                });
                // Contracts are attached to the item just added.
                list[list.Count - 1].UmowyZlecenie = GetUmowyZlecenie(umowy, list[list.Count - 1]);
                rs.MoveNext();
            }
            return list;
        }

        /// <summary>
        /// The employee's contracts (CDN.Umowy rows of his id) among all contracts read.
        /// </summary>
        private List<UmowaZlecenieItem> GetUmowyZlecenie(ADODB.Recordset umowy, PracownikItem p)
        {
            List<UmowaZlecenieItem> list = new List<UmowaZlecenieItem>();
            if (umowy == null)
            {
                return list;
            }
            // The rewind is needed because the previous person's scan left the cursor at the end
            // of the shared recordset.
            umowy.MoveFirst();
            for (int i = 0; i < umowy.RecordCount; i++)
            {
                // p.Id is cast to int for the comparison.
                if (Convert.ToInt32(umowy.Fields["UMW_PraID"].Value) == (int)p.Id)
                {
                    // A DBNull end date gives a null DataRozwiazania, meaning a contract with no
                    // end date.
                    list.Add(new UmowaZlecenieItem
                    {
                        NumerUmowy = umowy.Fields["UMW_NumerPelny"].Value.ToString(),
                        PracownikAkronik = p.Akronim,
                        TytulUmowy = umowy.Fields["UMW_Tytul"].Value.ToString(),
                        DataZawarcia = Convert.ToDateTime(umowy.Fields["UMW_DataOd"].Value),
                        DataRozwiazania = umowy.Fields["UMW_DataDo"].Value == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(umowy.Fields["UMW_DataDo"].Value)
                    });
                }
                umowy.MoveNext();
            }
            return list;
        }

        /// <summary>
        /// Adds one absence to the employee's absences (by the employee's code).
        /// </summary>
        public void AddNieobecnosc(NieobecnoscItem n)
        {
            MelnoRio.AdoSession session = Optima.CreateAdoSession();
            CDNPrac.Pracownik p = GetPracownikByKod(n.PracownikKod, session);
            if (p == null)
            {
                // An unknown employee code throws before anything is added or saved.
                throw new Exception(string.Format("Nie ma pracownika {0}", n.PracownikKod));
            }
            CDNPrac.INieobecnosc ni = (CDNPrac.INieobecnosc)p.Nieobecnosci.AddNew(null);
            ni.OkresOd = n.Od;
            ni.OkresDo = n.Do;
            ni.Typ = n.Typ;
            ni.ZwolnienieSeria = n.ZwolnienieSeria;
            ni.ZwolnienieNumer = n.ZwolnienieNumer;
            session.Save();
        }
    }
}
