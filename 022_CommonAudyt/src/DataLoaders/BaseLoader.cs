/*
 * Shared base for the audit loaders. It holds the database session context, the grid's
 * BindingSource, the accounting-program object and the contractor whose documents are audited.
 * Derived loaders fill the grid and then call InsertPoprawny to store each row's audit result, and
 * DoPrint to render a report and keep the file. SetLoginKnt must run before any method that reads
 * login_knt, or those methods throw a NullReferenceException.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Optima;
using Common.UI;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Lang;
using NHibernate;

namespace Common.Audyt.DataLoaders
{
    public class BaseLoader
    {
        protected readonly ContextApp context;
        protected Kontrahenci login_knt;
        protected BindingSource source;

        public IProgramFKClass Program { get; set; }
        public string Error { get; } = string.Empty;

        public BaseLoader(BindingSource source, IProgramFKClass program, ContextApp context)
        {
            this.source = source;
            this.Program = program;
            this.context = context;
        }

        protected AudytCheck GetPoprawneValue(int id_dok, RodzajZapisu r)
        {
            // Returns the stored audit record for one document of one record type for the current
            // contractor, or null if none exists. This uses the same key that InsertPoprawny uses.
            return context.DbSession.Query<AudytCheck>().FirstOrDefault(t => t.IdDocument == id_dok && (int)t.Typ == (int)r && t.Kontrahenci.ID == login_knt.ID);
        }

        protected bool IsPlatnikVat(string nip)
        {
            // A NIP such as "PL 123-456" is reduced to "123456" before lookup. The most recent
            // check by DataSprawdzania decides the result, and a NIP with no check counts as not a
            // VAT payer.
            nip = nip.Replace("PL", "").Replace("-", "").Replace(" ", "");
            var tmp = context.DbSession.Query<NipsCheck>().Where(z => z.NIP == nip).OrderByDescending(a => a.DataSprawdzania).FirstOrDefault();
            return tmp == null ? false : tmp.PlatnikVat;
        }

        protected DaneFaktury GetDaneFaktury(int id, ICollection<DaneFaktury> tmp)
        {
            // The document id is compared as text, so 42 matches "42" but not "042".
            return tmp.FirstOrDefault(q => q.IdDokProgramFK == id.ToString());
        }


        public void OpenDocument(int id_program_fk)
        {
            Cursor.Current = Cursors.WaitCursor;
            var path = GetDocumentPath(id_program_fk);
            // The path is wrapped in quotes so that a path with spaces reaches the reader as one
            // argument. An empty path shows a "no PDF" message instead.
            if (!string.IsNullOrEmpty(path))
                Process.Start(System.IO.Path.Combine(Application.StartupPath, "MeltalixReader.exe"), "\"" + path + "\"");
            else
                CommonDialogs.MessageBoxInfo(MainLang.FilePDFNoExist);
        }

        public string GetDocumentPath(int id_program_fk)
        {
            var tmp = login_knt.DaneFaktur.FirstOrDefault(r => r.IdDokProgramFK == id_program_fk.ToString());
            return tmp == null ? string.Empty : tmp.PdfName;
        }


        public void SetLoginKnt(Kontrahenci login_knt)
        {
            this.login_knt = login_knt;
        }

        protected void InsertPoprawny(int id_dok, bool poprawny, RodzajZapisu r, string notatka, bool error, System.DateTime data_dok, string okres)
        {
            using (var transaction = context.DbSession.BeginTransaction())
            {
                // There is at most one record per document, type and contractor. Document date,
                // period and checking user are set only when the record is created, while later
                // saves overwrite note, flag, check date and error state.
                var oc = context.DbSession.Query<AudytCheck>().FirstOrDefault(q => q.IdDocument == id_dok && (int)q.Typ == (int)r && q.Kontrahenci.ID == login_knt.ID);
                if (oc == null)
                {
                    oc = new AudytCheck
                    {
                        IdDocument = id_dok,
                        Typ = r,
                        Kontrahenci = login_knt,
                        DataDokumentu = data_dok,
                        OkresDokumentu = okres
                    };
                    if (context.LoginUser != null) oc.Sprawdzil = context.LoginUser;
                }

                oc.Note = notatka;
                oc.Checked = poprawny;
                oc.CheckDate = System.DateTime.Today;
                oc.IsError = error;

                context.DbSession.SaveOrUpdate(oc);

                try
                {
                    // A failed commit is only written to debug output. The caller gets no error
                    // and the change is not stored.
                    transaction.Commit();
                }
                catch
                {
                    Debug.WriteLine("##########################ROLLBACK###############");
                    //Don't care...
                }
            }
        }

        protected void DoPrint(
            string report_file,
            string nazwa,
            string tmp_nazwa,
            string filtrApp,
            Dictionary<string, WydrukVar> zmienneDyn,
            string notatki,
            System.DateTime okres,
            string rodzaj
            )
        {
            try
            {
                // When the report prints, its Message is treated as a file path, and that file's
                // bytes are stored as a Pliki record. Any failure, including the thrown one below,
                // ends in an error dialog rather than reaching the caller.
                var rr = new OptimaWydruki(Program).DoPrint(report_file, nazwa, filtrApp, zmienneDyn);
                if (rr.Ok)
                {
                    using (var transaction = context.DbSession.BeginTransaction())
                    {
                        var p = new Pliki
                        {
                            Baza = ((OptimaClass)Program).NazwaFirmy,
                            Nazwa = tmp_nazwa,
                            Plik = System.IO.File.ReadAllBytes(rr.Message),
                            Rodzaj = rodzaj,
                            Sprawdzil = context.LoginUser.Name,
                            DataWydruku = System.DateTime.Today,
                            Opis = notatki,
                            Okres = okres
                        };

                        context.DbSession.Save(p);

                        transaction.Commit();
                    }


                    
                }
                else
                {
                    throw new System.Exception("Błąd generowania wydruku");
                }
            }
            catch (System.Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }
    }
}
