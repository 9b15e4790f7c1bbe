using Meltalix.Data.Items;
using System;
using System.Collections.Generic;

namespace Common.Optima
{
    public partial class KadryOptima
    {
        /// <summary>
        /// Employees (PRI_Typ 1) and, when asked, owners (PRI_Typ 2) of the company.
        /// </summary>
        public List<PracownikItem> GetPracownicy(bool withWlasciciele = false)
        {
            List<PracownikItem> list = new List<PracownikItem>();
            ADODB.Recordset rs = Optima.GetOptimaValue("select PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ from CDN.Pracidx" + (withWlasciciele ? string.Empty : " where PRI_Typ = 1"));
            if (rs == null)
            {
                return list;
            }
            for (int i = 0; i < rs.RecordCount; i++)
            {
                list.Add(new PracownikItem
                {
                    Id = Convert.ToInt32(rs.Fields["PRI_PraId"].Value),
                    Akronim = rs.Fields["PRI_Kod"].Value.ToString(),
                    Nazwisko = rs.Fields["PRI_Nazwisko"].Value.ToString(),
                    Imie = rs.Fields["PRI_Imie1"].Value.ToString(),
                    PESEL = rs.Fields["PRI_Pesel"].Value.ToString(),
                    TypPracownika = Convert.ToInt32(rs.Fields["PRI_Typ"].Value) == 2 ? Common.Enums.TypPracownika.Wlasciciel : Common.Enums.TypPracownika.Pracownik
                });
                rs.MoveNext();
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
