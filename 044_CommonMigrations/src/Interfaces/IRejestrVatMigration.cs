/*
 * Members a VAT register importer provides: Load for a file, ToRejestr conversion, resulting
 * Rejestry, Error text.
 */
using Meltalix.Data.ProgramFkItems;
using System.Collections.Generic;

namespace Common.Migrations.Interfaces
{
    public interface IRejestrVatMigration
    {
        string Error { get; }
        List<RejestrVatItem> Rejestry { get; }
        void Load(string file);
        void ToRejestr();
    }
}
