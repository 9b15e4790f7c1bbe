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
        JpkProgram
    }
}
