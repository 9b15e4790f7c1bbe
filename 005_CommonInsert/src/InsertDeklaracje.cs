/*
 * Reads which tax declarations a client has for a period from the accounting program's database
 * and records them in the status flags inherited from DeklaracjaCore. LoadDeklaracje first
 * switches the program to the client's company. It then collects the template ids of declaration
 * records inside the period and turns them into declaration names through the latest versions.
 * Each known name sets its flag to Niegotowy when present and NieDotyczy when absent, while JPK is
 * judged by JpkExist. The explicit IDekalracjeFK properties expose the inherited statuses through
 * the interface.
 */
using Common.Enums;
using Common.Insert.DB.V173;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using DeklStatus = Meltalix.Data.Items.DeklStatus;

namespace Common.Insert
{
    /// <summary>
    /// Klasa odczytu statusu deklaracji ze zewnętrznego programu fk.
    /// </summary>
    public class InsertDeklaracje : DeklaracjaCore, IDekalracjeFK
    {
        /// <summary>
        /// Obiekt programu księgowego.
        /// </summary>
        private InsertClass Insert => (InsertClass)program;

        /// <summary>
        /// Inicjalizacja klasy.
        /// </summary>
        /// <param name="program"><see cref="InsertClass"/></param>
        public InsertDeklaracje(IProgramFKClass program) : base(program) { }

        /// <summary>
        /// Ładowanie statusów deklaracji dla kontrahenta.
        /// </summary>
        /// <param name="start">Początek okresu.</param>
        /// <param name="stop">Koniec okresu.</param>
        /// <param name="klient">Symbol klienta.</param>
        public void LoadDeklaracje(DateTime start, DateTime stop, string klient)
        {
            List<string> dekls = new List<string>();
            // If the company switch fails, the method returns before any flag is touched, so they
            // keep their previous values.
            if (!Insert.ZmienFirme(klient, false))
                return;
            try
            {
                using (var d = new Entities(Insert.ConnectionString))
                {
                    // A record counts only when its whole period lies inside start..stop. With
                    // start 1 March and stop 31 March, a March record is found, but one running
                    // January to March is not.
                    var deklId = d.dekl__Ewid.Where(t => t.de_OkresOd >= start && t.de_OkresDo <= stop)
                        .Select(x => x.de_idWzorca).ToList();
                    // The template ids from the first query are matched against dw_Id, yielding
                    // declaration names such as "VAT-7".
                    dekls = d.dekl_WersjaLatest.Where(t => deklId.Contains(t.dw_Id)).Select(x => x.dw_DeklNazwa).ToList();
                }

                // Names must match exactly. JpkV7, Vat9M, ZusDRA, PPK, VIU_DO and VAT8 are not
                // assigned anywhere in this method.
                Vat7.Flag = dekls.Contains("VAT-7") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Pit5.Flag = dekls.Contains("PIT-5") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Pit5L.Flag = dekls.Contains("PIT-5L") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Vat27.Flag = dekls.Contains("VAT-27") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                VatUE.Flag = dekls.Contains("VAT-UE") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                // The Pit4 status is driven by declarations named "PIT-4R".
                Pit4.Flag = dekls.Contains("PIT-4R") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                // JpkExist opens its own context with the same period bounds.
                Jpk.Flag = JpkExist(start, stop) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
            }
            catch
            {
                // After a read error the client's statuses are unknown, not those of the client
                // read before.
                Vat7.Flag = Pit5.Flag = Pit5L.Flag = Vat27.Flag = VatUE.Flag = Pit4.Flag = Jpk.Flag = BoolDeklFlag.Niewiadomy;
            }
        }

        /// <summary>
        /// Returns true when at least one jpk_Plik row has its period inside start..stop. Any
        /// exception yields false, so a failed JPK read sets Jpk to NieDotyczy rather than
        /// Niewiadomy.
        /// </summary>
        bool JpkExist(DateTime start, DateTime stop)
        {
            try
            {
                int c = 0;
                using (var d = new Entities(Insert.ConnectionString))
                {
                    c = d.jpk_Plik.Where(p => p.jpk_OkresOd >= start && p.jpk_OkresDo <= stop).Count();
                }

                return c > 0;
            }
            catch { return false; }
        }


        /// <summary>
        /// These explicit implementations read and write the inherited status members directly.
        /// Interface callers and this class therefore share the same objects.
        /// </summary>
        DeklStatus IDekalracjeFK.Vat7 { get => Vat7; set => Vat7 = value; }
        DeklStatus IDekalracjeFK.Pit4 { get => Pit4; set => Pit4 = value; }
        DeklStatus IDekalracjeFK.Pit5 { get => Pit5; set => Pit5 = value; }
        DeklStatus IDekalracjeFK.Vat27 { get => Vat27; set => Vat27 = value; }
        DeklStatus IDekalracjeFK.Pit5L { get => Pit5L; set => Pit5L = value; }
        DeklStatus IDekalracjeFK.VatUE { get => VatUE; set => VatUE = value; }
        DeklStatus IDekalracjeFK.Jpk { get => Jpk; set => Jpk = value; }
        DeklStatus IDekalracjeFK.JpkV7 { get => JpkV7; set => JpkV7 = value; }
        DeklStatus IDekalracjeFK.Vat9M { get => Vat9M; set => Vat9M = value; }
        DeklStatus IDekalracjeFK.ZusDRA { get => ZusDRA; set => ZusDRA = value; }
        DeklStatus IDekalracjeFK.PPK { get => PPK; set => PPK = value; }
        DeklStatus IDekalracjeFK.VIU_DO { get => VIU_DO; set => VIU_DO = value; }

        DeklStatus IDekalracjeFK.VAT8 { get => VAT8; set => VAT8 = value; }
    }
}
