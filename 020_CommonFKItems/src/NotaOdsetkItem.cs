/*
 * Combines a document's header data with its list of NotaOdsetkElementItem elements. Only
 * OdsetkiSuma is computed; Kwota, Zaplacono and DoZaplaty are plain values that are never checked
 * against each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.FK.Items;
public class NotaOdsetkItem
{
    public string Numer { get; set; } = string.Empty;
    public DateTime DataDokumentu { get; set; }
    public DateTime Termin { get; set; }
    public decimal Kwota { get; set; }
    public decimal Zaplacono { get; set; }
    public decimal DoZaplaty { get; set; }
    public string NadawcaNazwa { get; set; } = string.Empty;
    public string NadawcaAdres1 { get; set; } = string.Empty;
    public string NadawcaAdres2 { get; set; } = string.Empty;
    public string NadawcaNip { get; set; } = string.Empty;
    public string NadawcaKrs { get; set; } = string.Empty;
    public string AdresatNazwa { get; set; } = string.Empty;
    public string AdresatAdres1 { get; set; } = string.Empty;
    public string AdresatAdres2 { get; set; } = string.Empty;
    public string KontoBankowe { get; set; } = string.Empty;
    public string FormaPlatnosci { get; set; } = string.Empty;
    public List<NotaOdsetkElementItem> Elementy { get; set; } = new();
    /// <summary>
    /// Recomputed from Elementy on every read, so it is 0 for an empty list and reflects later
    /// changes; it throws if Elementy is set to null.
    /// </summary>
    public decimal OdsetkiSuma { get => Elementy.Sum(x => x.Odsetki); }
}
