/*
 * Describes one employee: names, PESEL, position, employment type and dates, and lists of
 * contracts and absence limits. The constructor creates both lists empty. The leave totals and
 * ToString sum over Limity each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;

namespace Meltalix.Data.Items;

public class PracownikItem
{

    public object Id { get; set; }

    public string Akronim { get; set; } = string.Empty;

    public string Nazwisko { get; set; } = string.Empty;
    public string Imie { get; set; } = string.Empty;

    /// <summary>
    /// Joins the names with one space; with both names empty the result is a single space.
    /// </summary>
    public string ImieNazwisko => this.Imie + " " +  this.Nazwisko;

    public string Wymiar { get; set; } = string.Empty;

    public string Zatrudnienie { get; set; } = string.Empty;

    public string PESEL { get; set; } = string.Empty;

    public string Stanowisko { get; set; } = string.Empty;

    public TypPracownika TypPracownika { get; set; }

    /// <summary>
    /// New employees default to Etat.
    /// </summary>
    public TypZatrudnienia TypZatrudnienia { get; set; } = TypZatrudnienia.Etat;

    public DateTime? DataZatrudnienia { get; set; }

    public DateTime? DataZwolnienia { get; set; }

    /// <summary>
    /// Summed on every read, and throws if Limity has been set to null.
    /// </summary>
    public decimal UrlopWykorzystany => Limity.Sum(a => a.Wykorzystano);

    public decimal UrlopPozostalo => Limity.Sum(a => a.Pozostalo);

    public List<UmowaZlecenieItem> UmowyZlecenie { get; set; }

    public List<LimitNieobecnosciItem> Limity { get; set; }

    public PracownikItem()
    {
        this.UmowyZlecenie = new List<UmowaZlecenieItem>();
        this.Limity = new List<LimitNieobecnosciItem>();
    }


    public override string ToString()
    {
        // Prints the acronym, working-time fraction, employment text and both leave totals.
        return string.Format("{0}, {1}, {2}, Url.W: {3}, Url.Poz: {4}", Akronim, Wymiar, Zatrudnienie, UrlopWykorzystany, UrlopPozostalo);
    }
}
