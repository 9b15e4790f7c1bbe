using ADODB;
using CDNHeal;
using Common.FK.Items;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;

namespace Common.Optima
{
	/// <summary>
	/// The rest of OptimaClass the bank statement import uses: the open cash/bank reports to book
	/// into and a new bank in the bank dictionary.
	/// </summary>
	public partial class OptimaClass
	{
		/// <summary>
		/// Open (not closed) reports: name is the report's full number, value its id, with the
		/// dates it spans.
		/// </summary>
		public List<RaportKBDaneClass> GetRaportyKB()
		{
			var list = new List<RaportKBDaneClass>();
			Recordset rs = GetOptimaValue("select BRp_BRpID, BRp_NumerPelny, BRp_DataDok, BRp_DataZam from CDN.BnkRaporty where BRp_Zamkniety = 0");
			if (rs == null)
			{
				return list;
			}
			for (int i = 0; i < rs.RecordCount; i++)
			{
				list.Add(new RaportKBDaneClass(rs.Fields["BRp_NumerPelny"].Value.ToString(), Convert.ToInt32(rs.Fields["BRp_BRpID"].Value),
					Convert.ToDateTime(rs.Fields["BRp_DataDok"].Value), Convert.ToDateTime(rs.Fields["BRp_DataZam"].Value)));
				rs.MoveNext();
			}
			return list;
		}

		/// <summary>
		/// Adds the bank to the bank dictionary and returns its new id.
		/// </summary>
		public int AddBank(BankItem bank)
		{
			MelnoRio.AdoSession sesja = CreateAdoSession();
			MelnoRio.ICollection banki = (MelnoRio.ICollection)sesja.CreateObject("CDN.Banki", null);
			IBank b = (IBank)banki.AddNew(null);
			b.Akronim = bank.Akronim;
			b.Nazwa1 = bank.Nazwa;
			b.Numer = bank.NrRozliczeniowy;
			b.Miasto = bank.Miasto;
			sesja.Save();
			return b.ID;
		}
	}
}
