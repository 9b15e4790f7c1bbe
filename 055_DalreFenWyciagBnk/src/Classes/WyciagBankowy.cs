using Common.Enums;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.WyciagBnk.Classes
{
    /// <summary>
    /// Odczytany wyciąg bankowy: nagłówek (rachunek, waluta, numer, okres, salda), pozycje oraz
    /// numery linii tekstu OCR, w których analizatory znalazły salda i początek listy pozycji.
    /// W bazie zapisywany jako JSON (SerializeObject / DeserializeObject).
    /// </summary>
    public class WyciagBankowy
    {
        private Dictionary<int, Pozycja> pozycjeDict = new Dictionary<int, Pozycja>();

        public string NrKontaWlasciciela { get; set; } = string.Empty;
        public BankEnum RodzajBanku { get; set; }
        public string Waluta { get; set; } = string.Empty;
        public string NrWyciagu { get; set; } = string.Empty;
        public OkresWyciagu Okres { get; set; } = new OkresWyciagu();
        public decimal SaldoPoczatkowe { get; set; }
        public decimal SaldoKoncowe { get; set; }
        public int IloscPozycji { get; set; }
        public List<Pozycja> Pozycje { get; set; } = new List<Pozycja>();

        /// <summary>
        /// Pozycje według numeru linii, od której zaczynają się w tekście; ustawienie zastępuje
        /// listę Pozycje pozycjami w kolejności linii.
        /// </summary>
        [JsonIgnore]
        public Dictionary<int, Pozycja> PozycjeDict
        {
            get { return pozycjeDict; }
            set
            {
                pozycjeDict = value ?? new Dictionary<int, Pozycja>();
                Pozycje = pozycjeDict.OrderBy(p => p.Key).Select(p => p.Value).ToList();
            }
        }

        public int? PozSaldoPocz { get; set; }
        public int? PozSaldoKon { get; set; }
        public int? PozStartListaPozycji { get; set; }

        /// <summary>
        /// Wyciąg jest kompletny, gdy zna rachunek właściciela, ma pozycje, a saldo początkowe
        /// powiększone o sumę kwot pozycji daje saldo końcowe.
        /// </summary>
        public bool Check()
        {
            if (string.IsNullOrEmpty(NrKontaWlasciciela) || Pozycje.Count == 0)
                return false;
            return SaldoPoczatkowe + Pozycje.Sum(p => p.Kwota) == SaldoKoncowe;
        }

        public static string SerializeObject(WyciagBankowy wyciag)
        {
            return JsonConvert.SerializeObject(wyciag);
        }

        public static WyciagBankowy DeserializeObject(string json)
        {
            return JsonConvert.DeserializeObject<WyciagBankowy>(json);
        }
    }
}
