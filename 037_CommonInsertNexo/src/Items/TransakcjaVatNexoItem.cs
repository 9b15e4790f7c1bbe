namespace Common.InsertNexo.Items
{
    /// <summary>
    /// A VAT transaction of nexo as the pickers show it: id, symbol (Kod), name and the purchase
    /// kind it sets.
    /// </summary>
    public class TransakcjaVatNexoItem
    {
        public TransakcjaVatNexoItem()
        {
        }

        public TransakcjaVatNexoItem(int id, string kod, string nazwa, byte rodzajZakupu)
        {
            ID = id;
            Kod = kod;
            Nazwa = nazwa;
            RodzajZakupu = rodzajZakupu;
        }

        public int ID { get; set; }

        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public byte RodzajZakupu { get; set; }

        public override string ToString()
        {
            return Nazwa;
        }
    }
}
