/*
 * Builds MT940-style statement text from an imported bank statement. It writes a header with the
 * account, statement number and opening balance, then one :61:/:86: block per transaction in
 * booking-date order, then the closing and available balance lines. All parts are appended to one
 * string with \n line ends.
 */
using Meltalix.DB.Model;
using System.Linq;

namespace Common.Scan.Helpers
{
	public static class Mt940Generate
	{
		public static string ToMt940(this BankImport import)
		{
			string mt940 = GetHeader(import);

			foreach (var e in import.Transakcje.OrderBy(x => x.BookingDate))
			{
				mt940 += GetPozycja(e);
			}
			mt940 += GetFooter(import);
			return mt940;
		}


		private static string GetHeader(BankImport import)
		{
			var output = string.Empty + ":20:\n";
			output += ":25:PL" + import.AccountNr + "\n";
			output += ":28C: " + import.NrWyciagu + "\n";
			// The sign letter is D for a negative balance and C otherwise, and the absolute value
			// is printed, so -150.5 gives D, then the date, the currency and 150.5. The date is
			// PeriodTo, as in the footer.
			output += string.Format(":60F:{0}{1:yyMMdd}{2}{3}\n", import.SaldoPoczatkowe < 0 ? "D" : "C", import.PeriodTo, import.Currency, System.Math.Abs(import.SaldoPoczatkowe));
			return output;
		}

		private static string GetFooter(BankImport import)
		{
			string wynik = string.Empty + string.Format(":62F:{0}{1:yyMMdd}{2}{3}\n", import.SaldoKoncowe < 0 ? "D" : "C", import.PeriodTo, import.Currency, System.Math.Abs(import.SaldoKoncowe));
			wynik += string.Format(":64:{0}{1:yyMMdd}{2}{3}\n", import.SaldoKoncowe < 0 ? "D" : "C", import.PeriodTo, import.Currency, System.Math.Abs(import.SaldoKoncowe));
			return wynik;
		}

		private static string GetPozycja(BankTransaction op)
		{
			// The booking date fills both the six-digit value date and the four-digit entry date.
			// The amount is unsigned, and its direction comes from ZnakOperacji.
			string output = string.Empty + string.Format(":61:{0:yyMMdd}{1:MMdd}{2}N{3}NTRFNOREF //\n", op.BookingDate, op.BookingDate, op.ZnakOperacji(), System.Math.Abs(op.Amount));
			output += ":86:<00" + op.Typ + "<\n";
			output += "<20" + op.Description + "\n";
			output += "<27" + op.PartnerName + "\n";
			output += "<29" + op.PartnerAddress + "\n";
			output += "<30" + op.NrBankuKontrahenta() + "\n";
			output += "<31" + op.NrRahunkuKontrahenta() + "\n";
			output += "<38" + op.PartnerAccountNo + "\n";
			return output;
		}
	}
}
