/*
 * Members a bank-entry importer provides: Load for a file, ToZapisKB conversion, resulting
 * ZapisyKB, Error text.
 */
using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Common.Migrations.Interfaces
{
    public interface IZapisKBMigration
    {
        string Error { get; }
        List<ZapisKBItem> ZapisyKB { get; }
        void Load(string file);
        void ToZapisKB();
    }
}
