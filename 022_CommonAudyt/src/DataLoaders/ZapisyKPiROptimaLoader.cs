/*
 * Loads the Optima income-and-expense book entries of one month into the grid. It queries the
 * entry ids, then builds each row through one shared ADO session. The linked VAT register entry
 * adds the OCR invoice match, VAT data, declaration period and cost-share text, and the stored
 * audit result marks the row approved. Save stores the flags, and PrintDocument logs in to Optima,
 * prints a report and stores the file.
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
using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Common.Audyt.DataLoaders
{
    public class ZapisyKPiROptimaLoader : BaseLoader, Interfaces.ILoader
    {
        OptimaClass Optima { get { return (OptimaClass)Program; } }

        public ZapisyKPiROptimaLoader(BindingSource source, IProgramFKClass program, ContextApp context) : base(source, program, context)
        {
        }

        public void LoadData(System.DateTime start, System.DateTime stop, bool is_error, bool niesprawdzone, object p)
        {
            this.source.Clear();
            // Only the month of start selects data, as yyyyMM text compared with KPR_RokMies. A
            // range from the 5th to the 20th of one month loads that whole month.
            var rokmies = start.ToString("yyyyMM");

            var query = string.Format("Select KPR_KPRID From cdn.ZapisyKPR where KPR_RokMies='{0}'", rokmies);
            var r = Optima.GetOptimaValue(query);

            // Unlike the register loader, an empty result is reported to the user.
            if (r == null)
            {
                CommonDialogs.MessageBoxInfo(MainLang.no_data);
                return;
            }

            IList<DaneFaktury> faktury = login_knt.DaneFaktur;
            // One ADO session serves every GetZapisKPR call in the loop below.
            MelnoRio.AdoSession sess = Optima.CreateAdoSession();

            for (int a = 0; a < r.RecordCount; a++)
            {
                var ztmp = new ZapisyKPiR();
                var zap = Optima.GetZapisKPR(r.Fields[0].Value.ToString(), sess);
                if (zap != null)
                {
                    ztmp.DataOpe = zap.DataOpe;
                    ztmp.NrDokumentu = zap.Dokument;
                    ztmp.NazwaKnt = zap.Podmiot.NazwaPelna;
                    ztmp.KategoriaOpis = zap.KategoriaOpis;
                    ztmp.Sprzedaz = zap.Sprzedaz;
                    ztmp.Pozostale = zap.Pozostale;
                    ztmp.Towary = zap.Towary;
                    ztmp.Uboczne = zap.Uboczne;
                    ztmp.Reklama = zap.Reklama;
                    ztmp.Wynagrodzenie = zap.Wynagrodz;
                    ztmp.Inne = zap.Inne;
                    ztmp.Zaszlosci = zap.Zaszlosci;
                    ztmp.NIP = zap.NipE;
                    ztmp.ZapisID = zap.ID;
                    ztmp.Lp = zap.Lp;

                    // The register entry linked to this book entry also sets DeklRokMies, which
                    // Save uses as the period.
                    var rvat = Optima.GetRejestrVatByKPiR(zap.ID);
                    if (rvat != null)
                    {
                        DaneFaktury df = GetDaneFaktury(rvat.ID, faktury);

                        if (df != null)
                        {
                            ztmp.OcrError = df.AudytCheck;
                            ztmp.DaneFaktury = df;
                            ztmp.MakeByAudyt = true;
                        }
                        ztmp.RvatID = rvat.ID;
                        ztmp.IdKsiegowe = rvat.IdentKsieg;
                        ztmp.KwotaVat = rvat.RazemVAT;
                        ztmp.DeklRokMies = rvat.DeklRokMies;
                        ztmp.StatusVatInfo = IsPlatnikVat(rvat.NipE) ? PlatnikVatStatus.VAT : PlatnikVatStatus.NieVat;

                        // Any failure reading the category leaves KsiegujWKoszty empty. A flag of
                        // 1 with 50 percent shows "50 %".
                        try
                        {
                            if(rvat.Kategoria.KsiegujWKoszty==1)
                            {
                                ztmp.KsiegujWKoszty = rvat.Kategoria.KsiegujWKosztyProcent.ToString() + " %";
                            }
                        }
                        catch { }
                    }
                }
                
                // If zap is null, ZapisID keeps its default, and the else branch leaves the row
                // unapproved whatever is stored.
                AudytCheck oc = GetPoprawneValue(ztmp.ZapisID, RodzajZapisu.Ksiega);
                if (zap != null && oc != null)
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

                if (is_error && ztmp.OcrError)
                {
                    AddToSource(ztmp, niesprawdzone);
                }
                else if (!is_error)
                {
                    AddToSource(ztmp, niesprawdzone);
                }
                // The move happens at the end of each pass, so field 0 in the next pass holds the
                // next id.
                r.MoveNext();
            }
        }

        private void AddToSource(ZapisyKPiR zapis, bool niesprawdzone)
        {
            if (niesprawdzone && zapis.Poprawny)
                return;

            source.Add(zapis);
        }


        public void PrintDocument(string report_file, string name, string filter, string notatki, System.DateTime okres, int all_selected, string msg)
        {
            // Errors from login, printing or disposal end in an error dialog instead of
            // propagating.
            try
            {
                using (OptimaLoginService ls = new OptimaLoginService(Optima))
                {
                    if (!ls.Zaloguj())
                    {
                        CommonDialogs.MessageBoxError(ls.Error + " [Login Service]");
                        return;
                    }

                    // The report gets msg as CDN_Tekst1 and the approved-row count as OkField,
                    // both as text.
                    Dictionary<string, WydrukVar> zmienneDyn = new Dictionary<string, WydrukVar>
                    {
                        { "CDN_Tekst1", new WydrukVar(){Name="CDN_Tekst1", Value=msg, VarType=VarType.Text} },
                        { "OkField", new WydrukVar(){Name="OkField", Value=all_selected.ToString(), VarType=VarType.Text} },
                    };

                    // "ZapisKPiR" is passed as DoPrint's report name, name as the stored file's
                    // name, and "Zapisy KPiR" as the file's kind.
                    this.DoPrint(report_file, "ZapisKPiR", name, filter, zmienneDyn, notatki, okres, "Zapisy KPiR");
                }

            }
            catch(Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        public int Save()
        {
            var i = 0;
            foreach (ZapisyKPiR r in source.List)
            {
                // Every row is written, and only approved rows are counted and locked.
                InsertPoprawny(r.ZapisID, r.Poprawny, RodzajZapisu.Ksiega, r.Opis, r.IsError, r.DataOpe, r.DeklRokMies.ToString());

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
