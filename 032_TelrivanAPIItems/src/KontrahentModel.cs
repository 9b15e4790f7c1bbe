namespace Telrivan.API.Items
{
    /// <summary>
    /// A counterparty of the client as the FK program holds it; the category ids stay null when
    /// the counterparty has no default category.
    /// </summary>
    public class KontrahentModel
    {
        public string IdFk { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public string NIP { get; set; }
        public string KategoriaSprzId { get; set; }
        public string KategoriaZakupId { get; set; }
    }
}
