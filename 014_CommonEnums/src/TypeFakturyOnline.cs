/*
 * Members spaced by tens, FakturaVat at 0 through PARAGON at 50.
 */
namespace Common.Enums
{
    public enum TypeFakturyOnline { FakturaVat = 0, VatMarza = 10, FakturaOO = 20, FakturaVatMetodaKasowa = 30, FakturaBezVat = 40,
        PARAGON = 50
    }
}
