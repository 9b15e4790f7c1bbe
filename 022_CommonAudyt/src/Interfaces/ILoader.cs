/*
 * Contract the audit screen uses with each data source: set the contractor first, then load a
 * period into the grid, open or locate an invoice PDF, save audit flags and print a report.
 */
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;

namespace Common.Audyt.Interfaces
{
    public interface ILoader
    {
        IProgramFKClass Program { get; }
        void LoadData(System.DateTime start, System.DateTime stop, bool is_error, bool niesprawdzone, object p);
        void OpenDocument(int id_program_fk);
        void SetLoginKnt(Kontrahenci login_knt);
        int Save();
        void PrintDocument(string report_file, string name, string filter, string notatki, System.DateTime okres, int all_selected, string msg);
        string GetDocumentPath(int id_program_fk);
    }
}
