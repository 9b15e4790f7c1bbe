namespace Common.Enums
{
    public enum BoolDeklFlag
    {
        /// <summary>
        /// Gaps in the numbers leave room for new states; Blad is set apart at 666.
        /// </summary>
        NieDotyczy = 0,
        Niegotowy = 1,
        DoWyslania = 2, 
        Wyslany = 10,
        Potwierdzony = 20,
        Blad = 666,

        // Names the other parts use for the states above (same stored numbers).
        NIE_DOTYCZY = NieDotyczy,
        NotExist = NieDotyczy,
        Nie = NieDotyczy,
        Niezłożona = NieDotyczy,
        NIE_GOTOWE_DO_WYS = Niegotowy,
        Exist = Niegotowy,
        Tak = Niegotowy,
        DO_WYS_UPO = DoWyslania,
        Gotowy = DoWyslania,
        NoEdek = DoWyslania,
        WYSLANA = Wyslany,
        Wysłano = Wyslany,
        POTWIERDZONY = Potwierdzony,
        Edek = Potwierdzony,
        Błąd = Blad,
        ErrEdek = Blad,
        ALL = Blad,

        // New states, in the gaps after Potwierdzony.
        Brak = 30,
        Porzucono = 40,
        Niewiadomy = 50,
        Null = Niewiadomy
    }
}
