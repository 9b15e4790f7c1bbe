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
        Blad = 666
    }
}
