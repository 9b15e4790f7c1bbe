namespace Common.InsertNexo.Items
{
    /// <summary>
    /// A VAT register of nexo as the pickers show it; Transakcja is the id of its default
    /// transaction, if it has one.
    /// </summary>
    public class RejestrVatNexoItem
    {
        public int ID { get; set; }

        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public int? Transakcja { get; set; }

        public override string ToString()
        {
            return Nazwa;
        }
    }
}
