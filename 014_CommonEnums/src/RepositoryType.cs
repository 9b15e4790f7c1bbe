namespace Common.Enums
{
    public enum RepositoryType
    {
        /// <summary>
        /// The members are implicitly numbered 0 and 1.
        /// </summary>
        GIIF,
        RODO,

        // Names the AML screens use for the repositories above (same values).
        Giif = GIIF,
        ZestawPytan1 = GIIF,
        Rodo = RODO,
        ProceduryWewnetrzne = RODO,
        RalvaLixPolska = RODO
    }
}
