namespace Telrivan.API.Items
{
    /// <summary>
    /// One JPK_VAT code of the FK program; Rodzaj and Typ carry the numbers of the code's kind
    /// and type.
    /// </summary>
    public class KodJpkVatModel
    {
        public string IdFk { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public int Rodzaj { get; set; }
        public int Typ { get; set; }
        public string ZjeId { get; set; }
    }
}
