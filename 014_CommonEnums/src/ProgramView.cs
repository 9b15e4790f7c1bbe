namespace Common.Enums
{
    public enum ProgramView
    {
        /// <summary>
        /// All is 0, so each later member is one more than the ProgramFKTyp value of the same name.
        /// </summary>
        All = 0,
        Optima,
        Insert,
        Enova,
        Symfonia,
        KSP,
        StreamsoftAla,
        SymfoniaFiK,
        InsertSfera,
        Sage50,
        MojeBiuro,
        InsertNexo,
        JpkProgram,
        // Editions: one more than the ProgramFKTyp value of the same name, as above.
        Magazyn = 117,
        HandlowoMagazyn = 118,
        FK_CRM = 119,
        Handlowo = 120,
        OCR = 121,
        FK = 123,
        Kadry = 124,
        Admin = 125
    }
}
