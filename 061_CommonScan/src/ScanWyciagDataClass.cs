/*
 * Carries one scanned bank statement for display: the DaneWyciag row, its parsed WyciagBankowy,
 * and the document number, account, receipt date and bank. The constructor sets only the values
 * passed to it. WyciagPop, DataDokumentu, the balances, IdKsiegowe and KontrahentStatus stay at
 * their defaults until set. ProcentRozpoznania has a private setter that nothing in this class
 * assigns, so it stays 0.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.DB.Model;
using DalreFen.WyciagBnk.Classes;

namespace Common.Scan
{
    public class ScanWyciagDataClass
    {
        public ScanWyciagDataClass(DaneWyciag dane, WyciagBankowy wyciag, string data_wplywu, string numer_dokumentu, string nrKonta, int id_wpis, BankEnum bank)
        {
            DaneWyciag = dane;
            Wyciag = wyciag;
            DataWplywu = data_wplywu;
            NumerDokumentu = numer_dokumentu;
            NumerKonta = nrKonta;
            ID_Wpis = id_wpis;
            Bank = bank;
        }

        public DaneWyciag DaneWyciag { get; set; }
        public WyciagBankowy Wyciag { get; set; }
        public WyciagBankowy WyciagPop { get; set; }
        public string NumerDokumentu { get; set; } = string.Empty;
        public string NumerKonta { get; set; } = string.Empty;
        public string DataWplywu { get; set; } = string.Empty;
        public string DataDokumentu { get; set; } = string.Empty;
        public decimal SaldoPoczatkowe { get; set; }
        public decimal SaldoKoncowe { get; set; }
        public BankEnum Bank { get; set; }
        /// <summary>
        /// The text shown is the description attribute of Bank, read anew on each access.
        /// </summary>
        public string BankStr => this.Bank.DescriptionAttr();
        public decimal ProcentRozpoznania { get; private set; }
        public int ID_Wpis { get; set; } = -1;
        public string IdKsiegowe { get; set; } = string.Empty;
        public int KontrahentStatus { get; set; }
    }
}
