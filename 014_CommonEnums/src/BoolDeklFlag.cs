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

        // New states, in the gaps after Potwierdzony.
        Brak = 30,
        Porzucono = 40,
        Niewiadomy = 50,
    }
}
