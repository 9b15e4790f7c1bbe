namespace Zeus.Logic.Items
{
    /// <summary>
    /// Values put into a notice template: each property fills its {Name} token.
    /// </summary>
    public class SzablonWiadomosciZeusParams
    {
        public string NazwaKlienta { get; set; } = string.Empty;
        public decimal Kwota { get; set; }
        public string Okres { get; set; } = string.Empty;
        public string RachunekZUS { get; set; } = string.Empty;
    }
}
