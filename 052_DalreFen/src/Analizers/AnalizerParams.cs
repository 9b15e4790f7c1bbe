/*
 * Bundles the settings handed to each field analyzer, defaulting to empty strings and lists, a
 * non-sale invoice and Polish.
 */
using DalreFen.Core;
using System.Collections.Generic;

namespace DalreFen.Analizers
{
	public class AnalizerParams
	{
		public string ClientNip { get; set; } = string.Empty;
		public List<string> NipPrefix { get; set; } = new List<string>();
		public bool SaleInvoice { get; set; } = false;
		public string NumerKontaKlienta { get; set; } = string.Empty;
		public List<string> PowiatyNrRej = new List<string>();
		public Languages Lang { get; set; } = Languages.LangPL;
	}
}
