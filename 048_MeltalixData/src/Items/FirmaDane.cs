/*
 * Holds the company data read from the accounting program: its identifiers and address, the tax
 * and customs offices and document settings used for declarations, one flag per declaration type
 * it files, and its owners. Two read-only properties build display text. Nazwa joins the name
 * lines, and UlicaNrDomuLokalu builds the street line. All string fields start out empty instead
 * of null.
 */
using System.Collections.Generic;
using Common.Enums;

namespace Meltalix.Data.Items
{
    /// <summary>
    /// Data of the company logged in to the accounting program (IProgramFKClass.Firma): name,
    /// address, tax offices and the declarations it files.
    /// </summary>
    public class FirmaDane
    {
        /// <summary>
        /// The name as stamped: lines Nazwa1..Nazwa3, empty ones left out.
        /// </summary>
        public string Nazwa1 { get; set; } = string.Empty;
        public string Nazwa2 { get; set; } = string.Empty;
        public string Nazwa3 { get; set; } = string.Empty;

        /// <summary>
        /// For example, Nazwa1 " ABC " with Nazwa2 "" and Nazwa3 "Sp. z o.o." gives "ABC Sp. z
        /// o.o.", and three blank lines give "".
        /// </summary>
        public string Nazwa
        {
            get
            {
                var linie = new List<string>();
                foreach (var n in new[] { Nazwa1, Nazwa2, Nazwa3 })
                {
                    // Lines that are null, empty or only whitespace are skipped. Kept lines lose
                    // their outer spaces only, so a single space separates the joined parts.
                    if (!string.IsNullOrWhiteSpace(n)) linie.Add(n.Trim());
                }
                return string.Join(" ", linie);
            }
        }

        /// <summary>
        /// The company's name (login) in the accounting program.
        /// </summary>
        public string NazwaProgramFK { get; set; } = string.Empty;
        public string SqlDatabaseName { get; set; } = string.Empty;
        public bool Active { get; set; }
        public RodzajKsiegowosci RodzajKsiegowosci { get; set; }
        public int BiezacyOkresObrach { get; set; }
        public string NIP { get; set; } = string.Empty;
        public string REGON { get; set; } = string.Empty;
        public string Krs { get; set; } = string.Empty;
        public string SadKrs { get; set; } = string.Empty;
        public bool OsobaFizyczna { get; set; }

        /// <summary>
        /// The address parts start empty, so UlicaNrDomuLokalu builds text without null checks
        /// unless a caller sets one of them to null.
        /// </summary>
        public string KodPocztowy { get; set; } = string.Empty;
        public string Miejscowosc { get; set; } = string.Empty;
        public string Ulica { get; set; } = string.Empty;
        public string NrDomu { get; set; } = string.Empty;
        public string NrLokalu { get; set; } = string.Empty;
        public string Poczta { get; set; } = string.Empty;
        public string Kraj { get; set; } = string.Empty;
        public string Powiat { get; set; } = string.Empty;
        public string Gmina { get; set; } = string.Empty;
        public string Wojewodztwo { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;

        /// <summary>
        /// "Ulica NrDomu/NrLokalu", without the slash when there is no flat number.
        /// </summary>
        public string UlicaNrDomuLokalu
        {
            // For example, Ulica "Polna" with NrDomu "5" gives "Polna 5" when NrLokalu is null or
            // empty, and "Polna 5/2" when NrLokalu is "2". An empty Ulica leaves a leading space.
            get { return Ulica + " " + NrDomu + (string.IsNullOrEmpty(NrLokalu) ? "" : ("/" + NrLokalu)); }
        }

        public string UrzadSkarbowy { get; set; } = string.Empty;
        public string UrzadSkarbowyVAT7 { get; set; } = string.Empty;
        public string UrzadSkarbowyPIT8A { get; set; } = string.Empty;
        public string UrzadCelnyAKCWW { get; set; } = string.Empty;
        public string IzbaCelnaAKCWW { get; set; } = string.Empty;
        public string TypDokumentuDlaDeklaracji { get; set; } = string.Empty;
        public string FormaPlatnosciDlaDeklaracji { get; set; } = string.Empty;

        /// <summary>
        /// Each declaration flag is set on its own and starts false, and no code here keeps VAT7
        /// and Vat9M apart.
        /// </summary>
        public bool VAT7 { get; set; }
        public bool Vat9M { get; set; }
        public bool VATUE { get; set; }
        public bool AKCWW { get; set; }
        public bool PIT4 { get; set; }
        public bool PIT5 { get; set; }
        public bool PIT5L { get; set; }
        public bool PIT8A { get; set; }
        public bool CIT2 { get; set; }
        public bool DRA { get; set; }

        /// <summary>
        /// The owners list starts empty, so it can be iterated or added to without a null check
        /// unless it is replaced with null.
        /// </summary>
        public List<Wspolnik> Wlasciciele { get; set; } = new List<Wspolnik>();
    }
}
