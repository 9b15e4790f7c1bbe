namespace Common.Optima.Classes
{
    /// <summary>
    /// An attribute definition of Optima VAT documents (ID is its definition id, DeAID), with the
    /// value entered for a document.
    /// </summary>
    public class AttributeOptimaClass
    {
        public int ID { get; set; }

        public string Kod { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        public object Wartosc { get; set; } = string.Empty;

        public override string ToString()
        {
            return Kod;
        }
    }
}
