namespace Common.Enums
{
    public enum StatusDodaniarejestruVAT
    {// Liczba naturalna określająca status
        /// <summary>
        /// The members are numbered 0 to 3, with OK as 0.
        /// </summary>
        OK = 0, Blad = 1, Duplikat = 2, NULL = 3
    }
}
