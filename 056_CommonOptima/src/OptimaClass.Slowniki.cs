/*
 * Each reader sends one SQL query through GetOptimaValue and walks the returned Recordset row by
 * row, calling MoveNext after each row. GetKategorie, GetRejestryBankowe and GetAtrybutyDoc fill
 * lists kept on the class, while GetTowaryUslugi hands back a new list of its own. The three list
 * fillers create their lists anew before querying. So when the query yields nothing, those lists
 * end up empty rather than keeping the rows of an earlier call. The payment lookup reads its row
 * and then runs a second query for the contractor named by its PodmiotID.
 */
using ADODB;
using Common.Optima.Classes;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;

namespace Common.Optima
{
	/// <summary>
	/// The rest of OptimaClass: the company's lists read from its database (categories, goods and
	/// services, bank accounts, document attributes) and one scheduled payment by id.
	/// </summary>
	public partial class OptimaClass
	{
		/// <summary>
		/// Purchase categories are Kat_Typ 1, sales ones Kat_Typ 2. tylkoAktywne leaves out the
		/// categories marked inactive.
		/// </summary>
		public void GetKategorie(bool tylkoAktywne)
		{
			// Both lists are replaced before the query runs. A null recordset therefore leaves
			// callers with two empty lists, not with the categories of a previous call.
			KategorieListZakup = new List<KategoriaKodOpisClass>();
			KategorieListSprzedaz = new List<KategoriaKodOpisClass>();
			// With tylkoAktywne false there is no where clause, so inactive categories come too
			// and only their Active flag tells them apart.
			Recordset rs = GetOptimaValue("select Kat_KatID, Kat_KodSzczegol, Kat_Opis, Kat_Typ, Kat_Nieaktywna from CDN.Kategorie" + (tylkoAktywne ? " where Kat_Nieaktywna = 0" : string.Empty));
			if (rs == null)
			{
				return;
			}
			// The loop runs RecordCount times, and the MoveNext at its end moves to the next row.
			// Without that call every pass would read the same row again.
			for (int i = 0; i < rs.RecordCount; i++)
			{
				KategoriaKodOpisClass k = new KategoriaKodOpisClass
				{
					ID = Convert.ToInt32(rs.Fields["Kat_KatID"].Value),
					Kod = rs.Fields["Kat_KodSzczegol"].Value.ToString(),
					Opis = rs.Fields["Kat_Opis"].Value.ToString(),
					Active = Convert.ToInt32(rs.Fields["Kat_Nieaktywna"].Value) == 0
				};
				// Only Kat_Typ 1 goes to the purchase list; any other value, not only 2, lands in
				// the sales list.
				if (Convert.ToInt32(rs.Fields["Kat_Typ"].Value) == 1)
				{
					KategorieListZakup.Add(k);
				}
				else
				{
					KategorieListSprzedaz.Add(k);
				}
				rs.MoveNext();
			}
		}

		/// <summary>
		/// Only goods and services with Twr_NieAktywny = 0 are read. A null recordset gives an
		/// empty list, never null.
		/// </summary>
		private List<DaneIdKodClass> GetTowaryUslugi()
		{
			List<DaneIdKodClass> list = new List<DaneIdKodClass>();
			Recordset rs = GetOptimaValue("select Twr_TwrId, Twr_Kod, Twr_Nazwa from CDN.Towary where Twr_NieAktywny = 0");
			if (rs == null)
			{
				return list;
			}
			for (int i = 0; i < rs.RecordCount; i++)
			{
				list.Add(new DaneIdKodClass(Convert.ToInt32(rs.Fields["Twr_TwrId"].Value), rs.Fields["Twr_Kod"].Value.ToString(), rs.Fields["Twr_Nazwa"].Value.ToString()));
				rs.MoveNext();
			}
			return list;
		}

		public void GetRejestryBankowe()
		{
			// The list is replaced before the query, so a null recordset leaves it empty.
			RachunkiBankowe = new List<RachunekBnkItem>();
			Recordset rs = GetOptimaValue("select BRa_BRaID, BRa_Akronim, BRa_RachunekNr from CDN.BnkRachunki where BRa_Nieaktywny = 0");
			if (rs == null)
			{
				return;
			}
			for (int i = 0; i < rs.RecordCount; i++)
			{
				// NazwaBanku takes the account's acronym (BRa_Akronim), and NrRachunku takes the
				// account number text as stored.
				RachunkiBankowe.Add(new RachunekBnkItem
				{
					Id = Convert.ToInt32(rs.Fields["BRa_BRaID"].Value),
					NazwaBanku = rs.Fields["BRa_Akronim"].Value.ToString(),
					NrRachunku = rs.Fields["BRa_RachunekNr"].Value.ToString()
				});
				rs.MoveNext();
			}
		}

		/// <summary>
		/// Attribute definitions of VAT documents (DeA_Typ: 1 document, 2 JPK_VAT, 3 JPK_FA).
		/// </summary>
		public void GetAtrybutyDoc()
		{
			AtrybutyDoc = new List<AttributeOptimaClass>();
			AtrybutyJpkVAT = new List<AttributeOptimaClass>();
			AtrybutyJpkFA = new List<AttributeOptimaClass>();
			Recordset rs = GetOptimaValue("select DeA_DeAId, DeA_Kod, DeA_Nazwa, DeA_Typ from CDN.DefAtrybuty");
			if (rs == null)
			{
				return;
			}
			for (int i = 0; i < rs.RecordCount; i++)
			{
				AttributeOptimaClass a = new AttributeOptimaClass
				{
					ID = Convert.ToInt32(rs.Fields["DeA_DeAId"].Value),
					Kod = rs.Fields["DeA_Kod"].Value.ToString(),
					Nazwa = rs.Fields["DeA_Nazwa"].Value.ToString()
				};
				// Types 2 and 3 go to the JPK lists; type 1 and any other value fall to
				// AtrybutyDoc through the default branch.
				switch (Convert.ToInt32(rs.Fields["DeA_Typ"].Value))
				{
					case 2:
						AtrybutyJpkVAT.Add(a);
						break;
					case 3:
						AtrybutyJpkFA.Add(a);
						break;
					default:
						AtrybutyDoc.Add(a);
						break;
				}
				rs.MoveNext();
			}
		}

		/// <summary>
		/// One scheduled payment (BnkZdarzenia) with its contractor; null when there is none.
		/// </summary>
		public PreliminarzItem GetPrzeliminarzItemById(string id)
		{
			// Convert.ToInt32 throws FormatException for text that is not a number before any
			// query is sent. Only the resulting number reaches the SQL text.
			Recordset rs = GetOptimaValue("select * from CDN.BnkZdarzenia where BZd_BZdID = " + Convert.ToInt32(id));
			if (rs == null)
			{
				return null;
			}
			// All fields come from the first row of the recordset. KwotaPozostalo is BZd_Kwota
			// minus BZd_KwotaRoz: for example, 1000 with 250 settled gives 750, and with KwotaRoz
			// 0 it is the full 1000.
			PreliminarzItem p = new PreliminarzItem
			{
				ZdarzenieId = Convert.ToInt32(rs.Fields["BZd_BZdID"].Value),
				DokumentId = Convert.ToInt32(rs.Fields["BZd_DokumentID"].Value),
				NumerFaktury = rs.Fields["BZd_NumerPelny"].Value.ToString(),
				TerminPlatnosci = Convert.ToDateTime(rs.Fields["BZd_Termin"].Value),
				DataWystawienia = Convert.ToDateTime(rs.Fields["BZd_DataDok"].Value),
				KwotaFakury = Convert.ToDecimal(rs.Fields["BZd_Kwota"].Value),
				KwotaPozostalo = Convert.ToDecimal(rs.Fields["BZd_KwotaRoz"].Value) == 0 ? Convert.ToDecimal(rs.Fields["BZd_Kwota"].Value) : Convert.ToDecimal(rs.Fields["BZd_Kwota"].Value) - Convert.ToDecimal(rs.Fields["BZd_KwotaRoz"].Value),
				PodmiotID = Convert.ToInt32(rs.Fields["BZd_PodmiotID"].Value)
			};
			// The count is in whole days from the due date to today. A due date three days ahead
			// gives -3, and yesterday gives 1.
			p.PoTerminie = (DateTime.Today - p.TerminPlatnosci.Date).Days;
			// The contractor is looked up by the PodmiotID just read. When this query returns
			// null, the Podmiot fields stay unset and the payment is still returned.
			Recordset knt = GetOptimaValue("select Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Email, Knt_Telefon1 from CDN.Kontrahenci where Knt_KntId = " + p.PodmiotID);
			if (knt != null)
			{
				p.PodmiotKod = knt.Fields["Knt_Kod"].Value.ToString();
				p.PodmiotNazwa = knt.Fields["Knt_Nazwa1"].Value.ToString();
				p.PodmiotNip = knt.Fields["Knt_Nip"].Value.ToString();
				p.PodmiotEmail = knt.Fields["Knt_Email"].Value.ToString();
				p.PodmiotTelefon = knt.Fields["Knt_Telefon1"].Value.ToString();
			}
			return p;
		}
	}

	/// <summary>
	/// Message numbers of the Optima host program's errors (HRESULT minus its offset).
	/// </summary>
	public enum OptimaMessageId
	{
		BrakLicencji = 22010
	}
}
