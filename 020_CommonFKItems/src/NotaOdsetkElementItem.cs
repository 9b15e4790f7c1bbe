/*
 * Holds one element of NotaOdsetkItem.Elementy; its Odsetki is added up by OdsetkiSuma, and
 * nothing here derives it from Kwota, Stopa or the dates.
 */
using System;

namespace Common.FK.Items;
public class NotaOdsetkElementItem
{
    public string Numer { get; set; } = string.Empty;
    public string Opis { get; set; } = string.Empty;
    public DateTime DataOd { get; set; }
    public DateTime DataDo { get; set; }
    public int DniZwloki { get; set; }
    public decimal Kwota { get; set; }
    public decimal Stopa { get; set; }
    public decimal Odsetki { get; set; }
}
