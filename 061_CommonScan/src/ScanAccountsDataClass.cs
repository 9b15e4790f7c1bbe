/*
 * Holds list data for scanned bank accounts and bank imports. ScanAccountsDataClass pairs a
 * BankAccount with its BankTransaction list and derives a formatted number, a bank description and
 * the booking-date range. ScanBankImportsDataClass carries a BankImport together with its document
 * number, account, dates, balances and bank.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.DB.Model;
using DalreFen.WyciagBnk.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Scan
{
    public class ScanAccountsDataClass
    {
        public BankAccount Konto { get; set; }
        /// <summary>
        /// NumerKonta and BankStr read Konto on every get, so Konto, and for BankStr Konto.Bank,
        /// must be set before they are read.
        /// </summary>
        public string NumerKonta => WyciagToolsItems.GetNrKontaFormat(Konto.Number);
        /// <summary>
        /// DataOd and DataDo are the earliest and the latest BookingDate, recomputed on each read;
        /// both are null when Transakcje is null or empty.
        /// </summary>
        public DateTime? DataOd
        {
            get
            {
                if (Transakcje != null && Transakcje.Count > 0)
                    return Transakcje.Min(x => x.BookingDate);
                return null;
            }
        }
        public DateTime? DataDo
        {
            get
            {
                if (Transakcje != null && Transakcje.Count > 0)
                    return Transakcje.Max(x => x.BookingDate);
                return null;
            }
        }
        public string BankStr => Konto.Bank.DescriptionAttr();

        public List<BankTransaction> Transakcje { get; set; }
    }
    public class ScanBankImportsDataClass
    {
        public ScanBankImportsDataClass() { }
        /// <summary>
        /// This constructor leaves DataDokumentu, the balances and KontoBankoweIstnieje at their
        /// defaults.
        /// </summary>
        public ScanBankImportsDataClass(BankImport dane, string data_wplywu, string numer_dokumentu, string nrKonta, int id_wpis, BankEnum bank)
        {
            Import = dane;
            this.DataWplywu = data_wplywu;
            this.NumerDokumentu = numer_dokumentu;
            this.NumerKonta = nrKonta;
            this.ID_Wpis = id_wpis;
            this.Bank = bank;
        }
        public BankImport Import { get; set; }
        public string NumerDokumentu { get; set; } = string.Empty;
        public string NumerKonta { get; set; } = string.Empty;
        public string DataWplywu { get; set; } = string.Empty;
        public string DataDokumentu { get; set; } = string.Empty;
        public decimal SaldoPoczatkowe { get; set; }
        public decimal SaldoKoncowe { get; set; }
        public BankEnum Bank { get; set; }
        public string BankStr => this.Bank.DescriptionAttr();
        public int KontoBankoweIstnieje { get; set; }
        /// <summary>
        /// A value of -1 is kept when the parameterless constructor is used and ID_Wpis is never
        /// set.
        /// </summary>
        public int ID_Wpis { get; set; } = -1;
    }
}
