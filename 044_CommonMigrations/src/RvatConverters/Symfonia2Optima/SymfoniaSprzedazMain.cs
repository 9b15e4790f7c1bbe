/*
 * Converts a Symfonia export into VAT register entries. Load reads the file's lines and takes the
 * template version from the first "INFO" block. It then converts every "Kontrahent" block to a
 * KontrahentItem and builds a version 3 or 4 document for each "Dokument" block. Each document
 * gets its contractor by ID, and ToRejestr then appends one RejestrVatItem per document to the
 * inherited rejestry list.
 */
using Common.Migrations.Classes;
using Common.Migrations.Helpers;
using Common.Migrations.Symfonia;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System.Collections.Generic;
using System.Linq;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    public class SymfoniaSprzedazMain : MainRejestrVatConverterCore, Interfaces.IRejestrVatMigration
    {
        private List<KontrahentItem> kontrahenci;
        private List<SymfoniaDokumentSprzedazyCore> dokumenty;

        public SymfoniaSprzedazMain(IProgramFKClass program)
            : base(program)
        {
            // rejestry comes from the base class and is created once here, so repeated Load calls
            // keep appending to the same list.
            rejestry = new List<Meltalix.Data.ProgramFkItems.RejestrVatItem>();
        }

        public void Load(string file)
        {
            kontrahenci = new List<KontrahentItem>();

            string[] ls = Helper.GetFileLines(file, 1250);
          
            //wersja szablonu
            List<ResultValues> l = Helper.FindEnd("INFO", ls);
            // Only the first "INFO" block is read, and its "Wersja szablonu" picks the document
            // class below.
            SymfoniaInfo info = new SymfoniaInfo(l[0].CurrentLines.ToArray());
            info.LoadData();

            //kontrahenci
            l = Helper.FindEnd("Kontrahent", ls);
            foreach (ResultValues item in l)
            {
                SymfoniaKontrahentItem q = new SymfoniaKontrahentItem(item.CurrentLines.ToArray());
                q.LoadData();
                // Contractors are kept already converted, with ID copied, so documents can be
                // matched on KontrahentId.
                kontrahenci.Add(q.GetPodmiot());
            }

            //dokumenty

            
            dokumenty = new List<SymfoniaDokumentSprzedazyCore>();
            l = Helper.FindEnd("Dokument", ls);
            foreach (ResultValues item in l)
            {
                SymfoniaDokumentSprzedazyCore s = null;
                // "3" and "4" are the only template versions handled.
                switch(info.WersjaSzablonu)
                {
                    case "3":
                        s = new SymfoniaDokumentSprzedazyV3(item.CurrentLines.ToArray(),item.Lines.ToArray());
                        break;
                    case "4":
                        s = new SymfoniaDokumentSprzedazyV4(item.CurrentLines.ToArray(), item.Lines.ToArray());
                        break;
                }

                // The constructor has already loaded the register and, for version 4, the buyer.
                // LoadData then fills the header fields from the document's own lines.
                s.LoadData();

                //szukamy kontrahenta
                s.KontrahentItem = kontrahenci.FirstOrDefault(q => q.ID == s.KontrahentId);
                dokumenty.Add(s);
            }

            // Conversion runs as the last step of Load, after every document has its contractor.
            ToRejestr();
        }

        public void ToRejestr()
        {
            foreach (SymfoniaDokumentSprzedazyCore s in dokumenty)
            {
                Meltalix.Data.ProgramFkItems.RejestrVatItem b = s.GetRejestrVatItem(program);
                rejestry.Add(b);
            }

            //czyscimy pamięć
            kontrahenci = null;
            // Both lists are dropped after conversion, so ToRejestr needs a fresh Load before it
            // can run again.
            dokumenty = null;
        }
    }
}
