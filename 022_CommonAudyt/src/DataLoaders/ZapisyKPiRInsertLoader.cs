/*
 * Loads income-and-expense book entries for a date range from the Insert database into the grid.
 * Each entry's columns and category code are copied. Its linked VAT register entry supplies the
 * OCR invoice match, the VAT amount and the payer status. The stored audit result for the book
 * entry decides whether the row is approved. Save writes audit flags under the book-entry record
 * type.
 */
using System.Collections.Generic;
using Common.Enums;
using Common.Insert;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Insert.DB.V173;
using Meltalix.Data.Items;

namespace Common.Audyt.DataLoaders
{
    public class ZapisyKPiRInsertLoader : BaseLoader, Interfaces.ILoader
    {
        InsertClass Insert { get { return (InsertClass)Program; } }



        public ZapisyKPiRInsertLoader(BindingSource source, IProgramFKClass program, ContextApp context) : base(source, program, context)
        {
        }

        public void LoadData(System.DateTime start, System.DateTime stop, bool is_error, bool niesprawdzone, object p)
        {
            this.source.Clear();
            // login_knt must already be set, or this line throws before anything loads.
            IList<DaneFaktury> faktury = login_knt.DaneFaktur;

            var r = Insert.GetZapisKPR(start, stop);
            foreach (kpr__Ksiega tmp2 in r)
            {
                var ztmp = new ZapisyKPiR();
                if (tmp2 != null)
                {
                    ztmp.DataOpe = tmp2.kpr_DataZdarzenia;
                    ztmp.NrDokumentu = tmp2.kpr_NrDokumentu;
                    ztmp.NazwaKnt = tmp2.kpr_NazwaKh;

                    if (tmp2.kpr_IdKategorii.HasValue)
                    {
                        // The category id is turned into its short code for display.
                        KategoriaKodOpisClass kat = Insert.KategorieList.FirstOrDefault(x => x.ID == tmp2.kpr_IdKategorii);
                        ztmp.KategoriaOpis = kat.Kod;
                    }

                    ztmp.Sprzedaz = tmp2.kpr_KolPrzychSpTowUsl;
                    ztmp.Pozostale = tmp2.kpr_KolPrzychPozostale;
                    ztmp.Towary = tmp2.kpr_KolZakTowarow;
                    ztmp.Uboczne = tmp2.kpr_KolZakKosztyUbocz;
                    ztmp.Reklama = tmp2.kpr_KolWydReprRekl;
                    ztmp.Wynagrodzenie = tmp2.kpr_KolWydWynagr;
                    ztmp.Inne = tmp2.kpr_KolInne;

                    // The VAT entry is looked up by the book entry's id. The invoice match then
                    // uses the VAT entry's own ev_Id, not the book id.
                    vat__EwidVAT ewid = (vat__EwidVAT)Insert.GetDocumentById(tmp2.kpr_Id.ToString());
                    if (ewid != null)
                    {
                        DaneFaktury df = GetDaneFaktury(ewid.ev_Id, faktury);
                        if (df != null)
                        {
                            ztmp.OcrError = df.AudytCheck;
                            ztmp.DaneFaktury = df;
                            ztmp.MakeByAudyt = true;
                        }
                        ztmp.RvatID = ewid.ev_Id;
                        ztmp.IdKsiegowe = ewid.ev_Id.ToString();
                        ztmp.KwotaVat = ewid.ev_KwotaVAT;
                        ztmp.StatusVatInfo = IsPlatnikVat(ewid.ev_NIPKh) ? PlatnikVatStatus.VAT : PlatnikVatStatus.NieVat;
                    }


                }
                // NIP and entry id are copied outside the null check, so tmp2 must not be null
                // here.
                ztmp.NIP = tmp2.kpr_NIPKh;
                ztmp.ZapisID = tmp2.kpr_Id;

                // Audit records for book entries use type Ksiega, so they never collide with
                // register records that share the same number.
                AudytCheck oc = GetPoprawneValue(tmp2.kpr_Id, RodzajZapisu.Ksiega);
                if (tmp2 != null && oc != null)
                {
                    ztmp.Poprawny = oc.Checked;
                    ztmp.Opis = oc.Note;
                    ztmp.IsError = oc.IsError;
                }
                else
                {
                    ztmp.Poprawny = false;
                }

                if (ztmp.Poprawny)
                    ztmp.ReadOnly = true;

                // With is_error set, only rows flagged by OCR are kept; otherwise all go to
                // AddToSource, which may drop approved rows.
                if (is_error && ztmp.OcrError)
                {
                    AddToSource(ztmp, niesprawdzone);
                }
                else if (!is_error)
                {
                    AddToSource(ztmp, niesprawdzone);
                }
            }
        }

        private void AddToSource(ZapisyKPiR zapis, bool niesprawdzone)
        {
            // In unchecked-only mode, approved entries are hidden.
            if (niesprawdzone && zapis.Poprawny)
                return;

            source.Add(zapis);
        }
        /// <summary>
        /// This source has no report; the call does nothing.
        /// </summary>
        public void PrintDocument(string report_file, string name, string filter, string notatki, System.DateTime okres, int all_selected, string msg)
        {
        }

        public int Save()
        {
            var i = 0;
            foreach (ZapisyKPiR r in source.List)
            {
                // Nothing in this loader sets DeklRokMies, so the period text is whatever the row
                // holds by default. The return value counts only approved rows.
                this.InsertPoprawny(r.ZapisID, r.Poprawny, RodzajZapisu.Ksiega, r.Opis, r.IsError, r.DataOpe, r.DeklRokMies.ToString());

                if (r.Poprawny)
                {
                    i++;
                    r.ReadOnly = true;
                }
            }

            return i;
        }
    }
}
