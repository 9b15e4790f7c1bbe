namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Kod JPK_VAT dokumentu (np. "MPP", "FP", "TP").
    /// </summary>
    public class KodJpkVatClass
    {
        public string Text { get; set; }
    }
}
