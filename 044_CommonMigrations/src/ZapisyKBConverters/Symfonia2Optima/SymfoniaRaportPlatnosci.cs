using Common.Migrations.Classes;
using Common.Migrations.Helpers;
using Common.Migrations.Symfonia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Migrations.ZapisyKBConverters.Symfonia2Optima
{
    /// <summary>
    /// [Handel_RL] - definicja rozliczenia
    /// </summary>
    public class SymfoniaHandelRL : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// Backing fields start as empty strings so that a key missing from the block leaves the
        /// value empty rather than null.
        /// </summary>
        private string rejestr_paltnosci = string.Empty;
        private string kod1 = string.Empty;
        private string kod2 = string.Empty;

        /// <summary>
        /// rejestr płatności
        /// </summary>
        [SymfoniaElement("rejestr_platnosci1")]
        public string RejestrPlatnosci
        {
            get { return rejestr_paltnosci; }
            set { rejestr_paltnosci = value; }
        }

        /// <summary>
        /// majoryyzujący kod dokumentu
        /// </summary>
        [SymfoniaElement("kod1")]
        public string Kod1
        {
            get { return kod1; }
            set { kod1 = value; }
        }

        /// <summary>
        /// dokument obcy
        /// </summary>
        [SymfoniaElement("kod2")]
        public string Kod2
        {
            get { return kod2; }
            set { kod2 = value; }
        }

        /// <summary>
        /// wartość rozliczonego dokumentu
        /// </summary>
        [SymfoniaElement("wartosc")]
        public decimal Kwota { get; set; }

        /// <summary>
        /// The lines passed in hold only this settlement block, and LoadData reads its values from
        /// them.
        /// </summary>
        public SymfoniaHandelRL(string[] lines)
            : base(lines)
        {
        }
    }

    /// <summary>
    ///  [Z oddziału. Dok. pieniężny] - definicja dokumentu kasowego
    /// </summary>
    public class SymfoniaRaportPlatnosciItem : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// This list is created in the constructor and never replaced, so HandelRL is never null,
        /// although it may be empty.
        /// </summary>
        private List<SymfoniaHandelRL> handel_rl;

        /// <summary>
        /// kwota
        /// </summary>
        [SymfoniaElement("kwota")]
        public decimal Kwota { get; set; }

        /// <summary>
        /// typ dokumentu
        /// </summary>
        public string TypDokumentu
        {
            get
            {
                // Wyplata keeps -1 when the "wyplata" key is missing or holds any value other than
                // 0 or 1, and then the type is empty. ToZapisKB writes no document numbers for
                // that case.
                if (Wyplata == 0) return "KP";
                else if (Wyplata == 1) return "KW";
                else return string.Empty;
            }
        }

        /// <summary>
        /// rozliczenia dla raportu
        /// </summary>
        public List<SymfoniaHandelRL> HandelRL
        {
            get { return handel_rl; }
        }

        /// <summary>
        /// kontrahent
        /// </summary>
        public SymfoniaKontrahentItem Kontrahent { get; set; }

        /// <summary>
        /// numer unikalny z Symfonii
        /// </summary>
        [SymfoniaElement("id")]
        public int ID { get; set; } = -1;

        /// <summary>
        /// numer unikalny kontrahenta z Symfonii
        /// </summary>
        [SymfoniaElement("khid")]
        public int ID_Knt { get; set; } = -1;

        /// <summary>
        /// Data wystawienia
        /// </summary>
        [SymfoniaElement("data")]
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Termin płatności
        /// </summary>
        [SymfoniaElement("termin")]
        public DateTime Termin { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Numer dokumentu
        /// </summary>
        [SymfoniaElement("kod")]
        public string Kod { get; set; } = string.Empty;

        /// <summary>
        /// kod systemowy dokumentu
        /// </summary>
        [SymfoniaElement("typdk")]
        public string KodSystemowy { get; set; } = string.Empty;

        /// <summary>
        /// typ dokumentu (1 wypłata, 0 wpłata)
        /// </summary>
        [SymfoniaElement("wyplata")]
        public int Wyplata { get; set; } = -1;

        /// <summary>
        /// Settlements are searched in all_lines, the wider set of lines, and not in this
        /// document's own block, so every "Handel_RL" block found there is attached to this report.
        /// </summary>
        public SymfoniaRaportPlatnosciItem(string[] lines, string[] all_lines)
            : base(lines)
        {
            handel_rl = new List<SymfoniaHandelRL>();

            // An empty result leaves the report with no settlements, and ToZapisKB then produces
            // no entry for it.
            List<ResultValues> l = Helper.FindEnd("Handel_RL", all_lines);
            foreach (ResultValues item in l)
            {
                SymfoniaHandelRL q = new SymfoniaHandelRL(item.CurrentLines.ToArray());
                q.LoadData();

                // q was just created with new, so this check always passes.
                if (q != null)
                    handel_rl.Add(q);
            }
        }
    }
}
