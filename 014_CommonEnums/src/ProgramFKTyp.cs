using System.ComponentModel;

namespace Common.Enums
{
    public enum ProgramFKTyp
    {
        /// <summary>
        /// Values are stored; Brak is 100 and MeltalixJpk is 111.
        /// </summary>
        [Description("Comarch ERP Optima")]
        Optima = 0,
        [Description("INSERT GT")]
        Insert = 1,
        [Description("ENOVA")]
        Enova = 2,
        [Description("Symfonia")]
        Symfonia = 3,
        [Description("KSP")]
        KSP = 4,
        [Description("Streamsoft ALA")]
        StreamsoftAla = 5,
        /// <summary>
        /// The Description text is shown to users exactly as written.
        /// </summary>
        [Description("Symfinia Finanase i Księgowość")]
        SymfoniaFiK = 6,
        [Description("INSERT GT (Sfera)")]
        InsertSfera = 7,
        [Description("SAGE 50")]
        Sage50 = 8,
        [Description("MojeBiuro (WFirma)")]
        MojeBiuro = 9,
        [Description("INSERT Nexo")]
        InsertNexo = 10,
        /// <summary>
        /// MeltalixJpk is 111, above Brak at 100.
        /// </summary>
        [Description("Meltalix JPK")]
        MeltalixJpk = 111,
        /// <summary>
        /// Brak comes after MeltalixJpk in the source but has the lower value.
        /// </summary>
        Brak = 100,

        // Editions of the desktop program (ContextApp.PROGRAM_TYP before an FK program is chosen).
        [Description("Meltalix FK")]
        SpetralFK = 112,
        [Description("Meltalix Desktop")]
        Desktop = 113,
        [Description("Meltalix Gastro FK")]
        GastroFK = 114,
        [Description("Meltalix CRM")]
        MELTALIX_CRM = 115,
        [Description("Magazyn")]
        Magazyn = 116,
        [Description("Handlowo-Magazyn")]
        HandlowoMagazyn = 117,
        [Description("FK + CRM")]
        FK_CRM = 118,
        [Description("Handlowo")]
        Handlowo = 119,
        [Description("OCR")]
        OCR = 120,
        [Description("CRM")]
        CRM = 121,
        [Description("FK")]
        FK = 122,
        [Description("Kadry")]
        Kadry = 123,
        [Description("Administrator")]
        Admin = 124
    }
}
