
namespace Common.Insert.Classes
{
    public class TypDekretu
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public int TypObiektuPowiazanego { get; set; }
        public int? RodzajDowodu { get; set; }
        public int? TypEwidencji { get; set; }

        /// <param name="id">Id typu dekretu</param>
        /// <param name="symbol">Symbol typu dekretu</param>
        /// <param name="typPow">Typ obiektu powiązanego</param>
        /// <param name="rodzaj">Rodzaj dowodu</param>
        /// <param name="typEw">Typ ewidencji</param>
        public TypDekretu(int id, string symbol, int typPow, int? rodzaj, int? typEw)
        {
            Id = id;
            Symbol = symbol;
            TypObiektuPowiazanego = typPow;
            RodzajDowodu = rodzaj;
            TypEwidencji = typEw;
        }
    }
}
