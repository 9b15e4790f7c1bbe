/*
 * Models one VAT register entry. RejestrVatBase carries the header fields that let it be passed
 * where an IAddedObject is expected. RejestrVatItem adds the contractor, dates, flags and a list
 * of PozycjaRejestruItem lines, and computes the net, VAT and gross totals on each read by summing
 * those lines. AddPozycja stores the three amounts it is given without recomputing any of them.
 */
using Common.Enums;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Data.ProgramFkItems
{
    public class RejestrVatBase: IRejestrVat, IAddedObject
    {
        public int Id { get; set; }

        // Nagłowek
        public TypRejestru Typ { get; set; }

        public string NumerDokumentu { get; set; } = string.Empty;

        public bool Edit { get; set; } 

        /// <summary>
        /// Starts as a fresh object whose Symbol is null.
        /// </summary>
        public DefDokumentuFk DefDokumentu { get; set; } = new DefDokumentuFk();

        public List<KodJPKVatItem> KodyJpkVat { get; set; } = new List<KodJPKVatItem>();

    }

    public class RejestrVatItem : RejestrVatBase
    {
        private KategoriaKodOpisClass kategoria;

        private DateTime? termin;

        public IKontrahentItem Kontrahent { get; set; }

        /// <summary>
        /// Also copies the category's Opis into KategoriaOpis, so assigning null throws;
        /// SetKategoria does the same.
        /// </summary>
        public KategoriaKodOpisClass Kategoria { get { return kategoria; } set { kategoria = value; KategoriaOpis = value.Opis; } }

        /// <summary>
        /// Separate from the inherited Id property; this one defaults to -1 and the two are not
        /// kept in sync.
        /// </summary>
        public int ID { get; set; } = -1;

        public string NumerObcy { get; set; } = string.Empty;

        public string Rejestr { get; set; } = string.Empty;

        public string FormaPlatnosci { get; set; } = string.Empty;

        /// <summary>
        /// Separate from the inherited Typ, which has no initializer; setting one does not change
        /// the other.
        /// </summary>
        public TypRejestru TypRejestru { get; set; } = TypRejestru.Sprzedaz;

        public DateTime? DataZaplaty { get; set; }

        public DateTime? DataOperacji { get; set; }

        public DateTime? DataWystawienia { get; set; }

        public DateTime? DataObowiazkuPodatkowego { get; set; }

        public DateTime? DataPrawaOdliczenia { get; set; }

        public bool JPK { get; set; }

        public bool CzyZaplacono { get; set; }

        public bool RozliczacWDeklaracjiVat { get; set; }

        public bool Wewnetrzny { get; set; }

        public bool RozliczacVatUE { get; set; }

        public bool MetodaKasowa { get; set; }


        public KontrahentItem Platnik { get; set; }


        public Common.FK.Items.DaneClass Waluta { get; set; }

        public DateTime? DataKursu { get; set; }

        public bool Korekta { get; set; }

        public int? DokumentPowiazanyID { get; set; }

        public int? Export { get; set; }



        /// <summary>
        /// Falls back to DataZaplaty only while no term has been set, and assigning null brings the
        /// fallback back. For example, with no term set the getter returns DataZaplaty, but once a
        /// term is set that term wins even if DataZaplaty differs.
        /// </summary>
        public DateTime? Termin
        {
            get
            {
                if (!termin.HasValue)
                {
                    if (DataZaplaty.HasValue)
                        return DataZaplaty.Value;
                    else return null;
                }
                else return termin;
            }
            set
            {
                termin = value;
            }

        }

        public int? OkresVatRokMies { get; set; }

        public List<PozycjaRejestruItem> Pozycje { get; set; }

        /// <summary>
        /// Recomputed on every read, and a null Pozycje list gives 0. Example: lines with net 100
        /// and 50 give NettoRazem 150.
        /// </summary>
        public decimal NettoRazem
        {
            get
            {
                if (Pozycje != null)
                    return Pozycje.Sum(a => a.Netto);
                else return 0;
            }
        }

        public decimal VatRazem
        {
            get
            {
                if (Pozycje != null)
                    return Pozycje.Sum(a => a.VAT);
                else return 0;
            }
        }

        public decimal BruttoRazem
        {
            get
            {
                if (Pozycje != null)
                    return Pozycje.Sum(a => a.Brutto);
                else return 0;
            }
        }

        public string KategoriaOpis { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true, unlike the other flags here.
        /// </summary>
        public bool Rozliczono { get; set; } = true;

        public string NumerRachunkuBankowego { get; set; } = string.Empty;


        // referncje do pierszej faktury w którejs znajduje się korekta
        public string KorektaNumer { get; set; } = string.Empty;

        public string Opis { get; set; } = string.Empty;

        public StatusDodaniarejestruVAT StatusDodania { get; set; } = StatusDodaniarejestruVAT.NULL;


        public RejestrVatItem()
        {
            // Replaces the KodyJpkVat list created by the base class with a new empty one and
            // makes Pozycje non-null; a later null assignment to Pozycje is still allowed and
            // makes every total 0.
            Pozycje = new List<PozycjaRejestruItem>();  KodyJpkVat = new List<KodJPKVatItem>();
        }

        /// <summary>
        /// Values are stored as given, so net plus VAT need not equal gross; the symbol defaults to
        /// Stawka23 whatever id_stawki is. Throws if Pozycje has been set to null.
        /// </summary>
        public void AddPozycja(decimal netto,decimal vat,decimal brutto, int id_stawki,StawkiVAT symbol_stawki = StawkiVAT.Stawka23)
        {

            PozycjaRejestruItem p = new PozycjaRejestruItem();

            p.Netto = netto;
            p.VAT = vat;
            p.Brutto = brutto;
            p.IDStawkaVat = id_stawki;
            p.StawkaVatSymbol=symbol_stawki;

            Pozycje.Add(p);
        }

        public void SetKategoria(KategoriaKodOpisClass k)
        {
            kategoria = k;
            KategoriaOpis = k.Opis;
        }
    }

    public class PozycjaRejestruItem 
    {

        public decimal Ilosc { get; set; }

        public decimal Netto { get; set; }

        public decimal VAT { get; set; }

        public decimal Brutto { get; set; }

        public string KategoriaKod { get; set; } = string.Empty;

        public string KategoriaOpis { get; set; } = string.Empty;

        public string KategoriaKod2 { get; set; } = string.Empty;

        public string KategoriaOpis2 { get; set; } = string.Empty;

        public int? Rodzaj { get; set; }

        public string NazwaTowaruUslugi { get; set; } = string.Empty;

        public int IDStawkaVat { get; set; } = -1;

        public StawkiVAT StawkaVatSymbol { get; set; } = StawkiVAT.Stawka23;

        public int? Odliczenia { get; set; }

        public int? KolumnaKPiR { get; set; }

    }
}
