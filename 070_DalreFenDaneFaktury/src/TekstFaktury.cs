namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Tekst odczytany z faktury (numer konta, numer rejestracyjny), z miejscem odczytu.
    /// </summary>
    public class TekstFaktury : ElementFaktury
    {
        public string Text { get; set; } = string.Empty;
    }
}
