/*
 * Loads the VAT entries of one Optima register for a date range into the grid. It reads the
 * matching ids first, then builds each row from the full register record, enriched with OCR
 * invoice data, VAT payer status and any stored audit result. Save stores the audit flags through
 * BaseLoader. PrintDocument logs in to Optima and prints a report, which DoPrint then stores.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Common.Enums;
using Common.Insert.DB.V173;
using Common.Optima;
using Common.UI;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using Meltalix.Lang;
using NHibernate.SqlCommand;
using System.Collections;
using System.Collections.Generic;
using Meltalix.Data.Items;

namespace Common.Audyt.DataLoaders
{
    public class RejestryOptimaLoader : BaseLoader, Interfaces.ILoader
    {
        /// <summary>
        /// Program must be an OptimaClass, otherwise loading and printing fail with an invalid
        /// cast.
        /// </summary>
        OptimaClass Optima { get { return (OptimaClass)Program; } }

        public RejestryOptimaLoader(BindingSource source, IProgramFKClass program, ContextApp context) : base(source, program, context)
        {
        }

        public void LoadData(System.DateTime start, System.DateTime stop, bool is_error, bool niesprawdzone, object p)
        {
            this.source.Clear();

            // Dates go in as yyyy-MM-dd text for CONVERT with style 120, whatever the server's date
            // format. Single quotes in the register name are doubled so the name stays one SQL literal.
            var r = Optima.GetOptimaValue(string.Format("Select VaN_VaNID From cdn.VatNag where VaN_Rejestr='{2}' and VaN_DataOpe between CONVERT(datetime, '{0}', 120) and CONVERT(datetime, '{1}', 120)", start.ToString("yyyy-MM-dd"), stop.ToString("yyyy-MM-dd"), p.ToString().Replace("'", "''")));
            // No recordset leaves the grid empty without a message.
            if (r == null)
                return;

            using (var transaction = context.DbSession.BeginTransaction())
            {
                // Each pass reads the id in field 0 of the current record, then moves to the next
                // one, so RecordCount passes visit every id once.
                for (int a = 0; a < r.RecordCount; a++)
                {
                    var ele = new RejestryVat();
                    LoadRejestr(Convert.ToInt32(r.Fields[0].Value), ele);
                    r.MoveNext();

                    if (is_error && ele.OcrError)
                    {
                        AddToSource(ele, niesprawdzone);
                    }
                    else if (!is_error)
                    {
                        AddToSource(ele, niesprawdzone);
                    }
                }
                // The commit covers the Update calls made for stored audit records while rows were
                // built.
                transaction.Commit();
            }
        }


        private void AddToSource(RejestryVat r, bool niesprawdzone)
        {
            if (niesprawdzone && r.Poprawny)
                return;

            source.Add(r);
        }

        void LoadRejestr(int id_dok, RejestryVat r)
        {
            // A register id that no longer resolves gives a row with default values that is never
            // approved.
            var rvat = Optima.GetRejestrVat(id_dok);
            IList<DaneFaktury> faktury = login_knt.DaneFaktur;


            if (rvat != null)
            {
                r.IDProgramFK = rvat.ID;
                r.DataOpe = rvat.DataOpe;
                r.DeklRokMies = rvat.DeklRokMies;
                r.NazwaKnt = rvat.Podmiot.NazwaPelna;
                r.NipKnt = rvat.NipE;
                r.NrDokumentu = rvat.NumerPelny;
                r.Netto = rvat.RazemNetto;
                r.Vat = rvat.RazemVAT;
                r.Brutto = rvat.RazemBrutto;
                r.DataDok = rvat.DataDok;
                var oc = GetPoprawneValue(rvat.ID, RodzajZapisu.RejestrVat);

                // Payer status comes from the latest stored NIP check, not from the register entry
                // itself.
                r.StatusVatInfo = IsPlatnikVat(rvat.NipE) ? PlatnikVatStatus.VAT : PlatnikVatStatus.NieVat;
                r.NIP = rvat.NipE;
                r.IdKsiegowe = rvat.IdentKsieg;

                // The invoice is matched by the register id, and a match marks the row as created
                // by the audit and carries its OCR result.
                DaneFaktury df = GetDaneFaktury(rvat.ID, faktury);

                if (df != null)
                {
                    r.OcrError = df.AudytCheck;
                    r.DaneFaktury = df;
                    r.MakeByAudyt = true;
                }

                if (oc != null)
                {
                    // The stored note is also restored, so Save writes it back rather than
                    // clearing it.
                    r.Opis = oc.Note;
                    r.Poprawny = oc.Checked;
                    r.IsError = oc.IsError;
                    context.DbSession.Update(oc);
                }
            }
            else
            {
                r.Poprawny = false;
            }

            // Approved rows are locked against editing.
            if (r.Poprawny)
                r.ReadOnly = true;
        }

        /// <summary>
        /// Every row shown is written, and approved rows are counted and locked. The period is
        /// stored as the DeklRokMies number in text form.
        /// </summary>
        public int Save()
        {
            var i = 0;
            foreach (RejestryVat r in source.List)
            {
                InsertPoprawny(r.IDProgramFK, r.Poprawny, RodzajZapisu.RejestrVat, r.Opis, r.IsError, r.DataOpe, r.DeklRokMies.ToString());

                if (r.Poprawny)
                {
                    i++;
                    r.ReadOnly = true;
                }
            }

            return i;
        }

        public void PrintDocument(string report_file, string name, string filter, string notatki, System.DateTime okres, int all_selected, string msg)
        {
            // The login session is disposed when printing ends. A failed login shows its error and
            // prints nothing.
            using (OptimaLoginService ls = new OptimaLoginService(Optima))
            {
                if (!ls.Zaloguj())
                {
                    CommonDialogs.MessageBoxError(ls.Error);
                    return;
                }

                // The report receives the approved-row count as the text variable OkField.
                Dictionary<string, WydrukVar> zmienneDyn = new Dictionary<string, WydrukVar>
                {
                    { "OkField", new WydrukVar(){Name="OkField", Value=all_selected.ToString(), VarType=VarType.Text} },
                };
                // "RejestrVAT" is passed as DoPrint's report name, name as the stored file's name,
                // and "Rejestr VAT" as the stored file's kind.
                this.DoPrint(report_file, "RejestrVAT", name, filter, zmienneDyn, notatki, okres, "Rejestr VAT");
            }
        }

    }
}
