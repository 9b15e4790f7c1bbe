/*
 * Pairs a converted KSeF invoice with its creation date, which becomes the scan date.
 */
using System;
using DalreFen.DaneFaktury;

namespace Common.Scan.Items
{
	public class KsefResult
	{
		public Faktura Faktura { get; set; }
		public DateTime DataUtworzenia { get; set; }
	}
}
