/*
 * Loads VAT register entries for a date range from the Insert database into the grid. Each row is
 * enriched with OCR invoice data, VAT payer status and any stored audit result. Rows pass through
 * the error-only and unchecked-only filters before being shown. Save writes every visible row's
 * audit state back and counts the approved ones.
 */
using System.Collections.Generic;
using Common.Enums;
using Common.Insert;
using Common.Insert.DB.V173;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using System;
using System.Windows.Forms;

namespace Common.Audyt.DataLoaders
{
    public class RejestryInsertLoader : BaseLoader, Interfaces.ILoader
    {
        /// <summary>
        /// Program must be an InsertClass, otherwise every load fails with an invalid cast.
        /// </summary>
        InsertClass Insert { get { return (InsertClass)Program; } }



        public RejestryInsertLoader(BindingSource source, IProgramFKClass program, ContextApp context) : base(source, program, context)
        {
        }

        public void LoadData(System.DateTime start, System.DateTime stop, bool is_error, bool niesprawdzone, object p)
        {
            this.source.Clear();

            int? movement_type = null;
            // "Zakup" gives movement type 1 and any other non-empty text gives 0. Empty text
            // leaves it null, and a null p throws on ToString.
            if (!string.IsNullOrEmpty(p.ToString()))
                movement_type = p.ToString().Equals("Zakup") ? 1 : 0;

            var r = Insert.GetEwid(start, stop, movement_type);
            if (r == null)
                return;

            using (var transaction = context.DbSession.BeginTransaction())
            {
                foreach (vat__EwidVAT tmp3 in r)
                {
                    // DeklRokMies packs the deduction month as year*100+month, a six-digit yyyyMM
                    // number, and 0 when no month is set.
                    var tr = new RejestryVat
                    {
                        IDProgramFK = tmp3.ev_Id,
                        DataOpe = tmp3.ev_DataWpisu,
                        DeklRokMies = tmp3.ev_MiesiacOdliczVAT.HasValue ? tmp3.ev_MiesiacOdliczVAT.Value.Year * 100 + tmp3.ev_MiesiacOdliczVAT.Value.Month : 0,
                        NazwaKnt = tmp3.ev_NazwaPelnaKh,
                        NipKnt = tmp3.ev_NIPKh,
                        NrDokumentu = tmp3.ev_NrDokumentu,
                        Netto = tmp3.ev_Netto,
                        Vat = tmp3.ev_KwotaVAT,
                        Brutto = tmp3.ev_Brutto,
                        DataDok = tmp3.ev_DataWpisu
                    };
                    var ele = tr;
                    var faktury = login_knt.DaneFaktur;
                    if (tmp3 != null)
                    {
                        var oc = GetPoprawneValue(tmp3.ev_Id, RodzajZapisu.RejestrVat);

                        ele.StatusVatInfo = IsPlatnikVat(tmp3.ev_NIPKh) ? PlatnikVatStatus.VAT : PlatnikVatStatus.NieVat;
                        ele.NIP = tmp3.ev_NIPKh;
                        ele.IdKsiegowe = tmp3.ev_Id.ToString();

                        DaneFaktury df = GetDaneFaktury(tmp3.ev_Id, faktury);

                        if (df != null)
                        {
                            ele.OcrError = df.AudytCheck;
                            ele.DaneFaktury = df;
                            ele.MakeByAudyt = true;
                        }

                        if (oc != null)
                        {
                            ele.Opis = oc.Note;
                            ele.Poprawny = oc.Checked;
                            ele.IsError = oc.IsError;
                            // The stored record is attached to the session, and the transaction
                            // committed after the loop covers it.
                            context.DbSession.Update(oc);
                        }
                    }
                    else
                    {
                        ele.Poprawny = false;
                    }

                    // Rows already approved are locked against editing.
                    if (ele.Poprawny)
                        ele.ReadOnly = true;

                    // With is_error set, only rows whose invoice failed the OCR check are kept;
                    // otherwise every row goes on. AddToSource can still drop approved rows.
                    if (is_error && ele.OcrError)
                    {
                        AddToSource(ele, niesprawdzone);
                    }
                    else if (!is_error)
                    {
                        AddToSource(ele, niesprawdzone);
                    }
                }
                transaction.Commit();
            }
        }

        private void AddToSource(RejestryVat r, bool niesprawdzone)
        {
            // In unchecked-only mode, approved rows are hidden.
            if (niesprawdzone && r.Poprawny)
                return;

            source.Add(r);
        }

        public int Save()
        {
            var i = 0;
            foreach (RejestryVat r in source.List)
            {
                // Every row in the grid is written, approved or not, with the declaration month as
                // the period text. The return value counts only approved rows.
                InsertPoprawny(r.IDProgramFK, r.Poprawny, RodzajZapisu.RejestrVat, r.Opis, r.IsError, r.DataOpe, r.DeklRokMies.ToString());

                if (r.Poprawny)
                {
                    i++;
                    r.ReadOnly = true;
                }
            }

            return i;
        }

        /// <summary>
        /// This source has no report; the call does nothing.
        /// </summary>
        public void PrintDocument(string report_file, string name, string filter, string notatki, System.DateTime okres, int all_selected, string msg)
        {
        }
    }
}
