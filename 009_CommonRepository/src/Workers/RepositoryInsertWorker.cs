/*
 * Reads VAT register entries from the Insert program's database, one calendar month per requested
 * date. It turns each entry into a RepositoryItem with numbered positions, linking it to the
 * Meltalix client and, when known, to the invoice PDF recorded in DaneFaktury. Lookup lists such
 * as purchase types and VAT rate names come from the InsertClass program object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meltalix.Business;
using Meltalix.DB.Model;
using Common.Enums;
using Meltalix.Data.Items;
using Common.Insert.DB.V173;
using Common.Insert;

namespace Common.Repository.Workers
{
    /// <summary>
    /// Czyta dane z programu FK i umieszcza je w RepositoryItem
    /// </summary>
    public class RepositoryInsertWorker : RepositoryWorkerBase, IRepositoryWorker
    {
        /// <summary>
        /// The cast throws if the program is not an InsertClass. The factory creates this reader
        /// only for the Insert program type.
        /// </summary>
        private InsertClass Insert
        {
            get { return (InsertClass)program; }
        }
        public RepositoryInsertWorker(Meltalix.Data.Interfaces.IProgramFKClass program, List<DateTime> okresy, ContextApp context)
            : base(program, okresy, context)
        {
        }

        /// <summary>
        /// Returns true whenever it finishes. Database errors propagate to the caller, and entries
        /// loaded before the error stay in Items.
        /// </summary>
        public bool LoadSource(params TypRejestru[] t)
        {
           
            foreach (DateTime t_month in okresy)
            {
                // The date is moved to the first day of its month. For example, 2013-02-15 gives a
                // start of 2013-02-01 and a stop of the month's last day.
                DateTime start = new DateTime(t_month.Year, t_month.Month, 1); //2013-01-01
                DateTime stop = Common.Functions.CustomDateTime.LastMonthDay(start); //2013-01-31

                // A separate database context is opened and disposed for each month.
                using (Entities en = new Entities(Insert.ConnectionString))
                {
                    List<vat__EwidVAT> rvats =
                        en.vat__EwidVAT.Where(y => y.ev_DataSZ >= start && y.ev_DataSZ <= stop).ToList();

                    foreach (vat__EwidVAT rvat in rvats)
                    {
                        LoadOne(rvat);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Every value is copied from the register entry. Client-related lookups run only when a
        /// matching Meltalix client was found.
        /// </summary>
        private void LoadOne(vat__EwidVAT rvat)
        {
            DaneFaktury df = null;
            if (rvat == null)
            {
                return;
            }
            RepositoryItem r = new RepositoryItem();
            if (knt != null)
            {
                // The match uses the entry ID as text together with the client, and its result
                // supplies only the PDF path.
                df = context.DbSession.Query<DaneFaktury>().FirstOrDefault(w => w.IdDokProgramFK == rvat.ev_Id.ToString() && w.Kontrahent.ID == knt.ID);
                //Czy dany dokument by³ ju¿ wysy³any_
                if (context.DbSession.Query<RepositoryLog>().FirstOrDefault(x =>x.ID_Online==rvat.ev_Id.ToString() && x.Kontrahenci.ID == knt.ID) != null)
                {
                    r.IsSend = true;
                }
            }
            try
            {
                // An error while reading the category is swallowed, so CategoryName stays empty.
                if (rvat.sl_Kategoria != null)
                {
                    r.CategoryName = rvat.sl_Kategoria.kat_Nazwa;
                }
            }
            catch
            {
                
            }
            // Type 1 becomes DocType 1 and any other value becomes 0. DocType 0 later chooses each
            // line's category from the purchase type list.
            r.DocType = (rvat.ev_Rodzaj == 1) ? 1 : 0;
            r.Id_FK = rvat.ev_Id;
            if (knt != null)
            {

                r.Id_KntMeltalix = knt.ID;
            }
            try
            {

                r.City = rvat.ev_MiastoKh;
                r.Email = ""; //nie ma 2017.09.05
                r.HouseNr = ""; //nie ma 2017.09.05
                r.KntName = rvat.ev_NazwaPelnaKh;
                r.Phone = ""; //nie ma
                r.Postname = rvat.ev_MiastoKh;
                r.Province = ""; //nie ma
                r.RoomNr = ""; //nie ma
                r.Street = rvat.ev_UlicaKh;
                r.Zip = rvat.ev_KodPocztowyKh;
            }
            catch
            {
            }
            r.CorrectionNumber = rvat.ev_KorektaVATNrDokKorygowany;
            r.DataDoc = rvat.ev_DataSZ;
            r.DateIncome = rvat.ev_DataWpisu;
            // A missing payment term or delivery date falls back to the document date.
            r.DatePayment = rvat.ev_TerminPlatnosci ?? rvat.ev_DataSZ;
            r.DateSale = rvat.ev_DataZakDostawy ?? rvat.ev_DataSZ;
            r.Description = rvat.ev_Opis;
            r.FvatNumber = rvat.ev_NrDokumentu;
            r.IsCorrection = rvat.ev_WlaczKorygowanieVAT;
            r.IsVat = rvat.ev_VatMetodaKasowa;
            // The period is stored as "MM-yyyy", for example "02-2013".
            if (rvat.ev_MiesiacOdliczVAT != null)
            {
                //Nie jestem w 100% pewien czy tak sie robi wi¹zki VAT przy repozytoriumie ->
                r.OkresVat = rvat.ev_MiesiacOdliczVAT.Value.ToString("MM-yyyy");
                //<-
            }
            r.NIP = rvat.ev_NIPKh;
            r.PaymentType = ""; // no support

            if (df != null)
            {
                r.PdfPath = df.PdfName;
            }
            if (rvat.ev_RodzajZakupu != null)
            {
                // When no purchase type matches, the name is null.
                r.RegisterName =
                    Insert.Rodzaj.FirstOrDefault(q => q.Wartosc == rvat.ev_RodzajZakupu)?.Nazwa;
            }
            // This recomputes IsSend from the log by accounting ID, overwriting the value set
            // above.
            LoadOneCore(r);
            // Line numbers start at 1 and follow the order of the entry's VAT rows.
            int i = 1;
            r.Positions = new List<RepositoryLineItem>();
            foreach (vat_DaneVAT rv in rvat.vat_DaneVAT)
            {
                RepositoryLineItem rli = new RepositoryLineItem();
                //"Col01",
                rli.Brutto = rv.dv_Brutto;
                //"Col02",
                rli.Description = "";
                //"Col03",
                rli.Lp = i;
                //"Col04",
               
                rli.Netto = rv.dv_Netto;
                //"Col05", 
                if (r.DocType == 0)
                {
                    rli.Category = Insert.Rodzaj.FirstOrDefault(q => q.Wartosc == rv.dv_Typ)?.Nazwa;
                }
                else
                {
                    rli.Category = "Sprzedaż";
                }
                //"Col06",
                rli.Type = "";
                
                //"Col07",
                rli.Vat = rv.dv_KwotaVAT;
                //"Col08"
                StawkaVat stawka=Insert.NazwyStawekVat.FirstOrDefault(q=>(int)q.ID ==rv.dv_IdStawkiVAT);
                // A VAT rate ID missing from the list is taken as an unknown rate name.
                rli.StawkaVat = InsertClass.GetStawka(stawka?.Nazwa ?? string.Empty);
                i++;
                r.Positions.Add(rli);
            }
            // Items is the shared list from the base class, so each LoadSource call appends to
            // what earlier calls loaded.
            Items.Add(r);
        }
    }
}
