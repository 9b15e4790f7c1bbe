/*
 * Holds one TypyHaMag row as a flat COM-visible record: an int ID, a text Opis and 27 further int
 * values. Instances are filled either through the 29-argument constructor or, as OpConstTypyHaMag
 * does, through the empty constructor plus an object initializer fed from an embedded XML row. The
 * interface, the property list and the constructor parameters all use the same member order, and
 * DispIds 1 to 29 follow it.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// Every member is a read-write property. Late-bound COM callers reach them by DispIds 1 to 29,
    /// so those numbers must stay fixed.
    /// </summary>
    [Guid("AA55D978-45EF-420D-89CC-D96C7A23F882")]
    [ComVisible(true)]
    public interface IOpConstTypHaMag
    {
        /// <summary>
        /// ID is the key under which OpConstTypyHaMag stores the record. The loader reads it from
        /// the row's ID attribute.
        /// </summary>
        [DispId(1)] int ID { get; set; }
        /// <summary>
        /// Opis is filled by the loader with resource text when a key can be derived from the XML
        /// description, and with the raw XML text otherwise.
        /// </summary>
        [DispId(2)] string Opis { get; set; }
        /// <summary>
        /// The remaining int properties are set from XML row values. Nothing in this type checks
        /// their range.
        /// </summary>
        [DispId(3)] int n_put_podmiot { get; set; }
        [DispId(4)] int n_put_odbiorca { get; set; }
        [DispId(5)] int n_put_vatlink { get; set; }
        [DispId(6)] int n_put_paragonlink { get; set; }
        [DispId(7)] int n_put_faidlink { get; set; }
        [DispId(8)] int n_put_bufor { get; set; }
        [DispId(9)] int n_put_fiskalna { get; set; }
        [DispId(10)] int n_przelicz_agregaty { get; set; }
        [DispId(11)] int n_zmiana_nb { get; set; }
        [DispId(12)] int n_zmiana_numeratora { get; set; }
        [DispId(13)] int n_kopiowanie_dokumentow { get; set; }
        [DispId(14)] int n_zmiana_rabatu_naglowka { get; set; }
        [DispId(15)] int n_sprawdzanie_dostaw { get; set; }
        [DispId(16)] int n_fiskalizacja { get; set; }
        [DispId(17)] int n_autonum_lp { get; set; }
        [DispId(18)] int i_put_towar { get; set; }
        [DispId(19)] int i_put_stawka_vat { get; set; }
        [DispId(20)] int i_put_cena_towaru { get; set; }
        [DispId(21)] int i_put_ilosc { get; set; }
        [DispId(22)] int i_put_jm { get; set; }
        [DispId(23)] int i_put_ilosc_jm { get; set; }
        [DispId(24)] int i_put_rabatu { get; set; }
        [DispId(25)] int n_ustaw_pola { get; set; }
        [DispId(26)] int n_ustaw_platnosc { get; set; }
        [DispId(27)] int n_ustaw_defaultnumeracji { get; set; }
        [DispId(28)] int n_generate_subitems { get; set; }
        [DispId(29)] int i_przelicz_wartosczak { get; set; }
    }

    /// <summary>
    /// ComDefaultInterface makes a created object appear to COM as IOpConstTypHaMag. The ProgId and
    /// Guid form its registered identity.
    /// </summary>
    [ProgId("Optima.ResourceService.OpConst.TypHaMag")]
    [Guid("125E052A-A2EA-1502-1D1A-A1002E23321B")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstTypHaMag))]
    public class OpConstTypHaMag : IOpConstTypHaMag
    {
        #region Properties

        public int ID { get; set; }
        /// <summary>
        /// Opis starts as null despite the non-nullable type, because the null-forgiving
        /// initializer only silences the compiler. It stays null until something assigns it.
        /// </summary>
        public string Opis { get; set; } = null!;
        public int n_put_podmiot { get; set; }
        public int n_put_odbiorca { get; set; }
        public int n_put_vatlink { get; set; }
        public int n_put_paragonlink { get; set; }
        public int n_put_faidlink { get; set; }
        public int n_put_bufor { get; set; }
        public int n_put_fiskalna { get; set; }
        public int n_przelicz_agregaty { get; set; }
        public int n_zmiana_nb { get; set; }
        public int n_zmiana_numeratora { get; set; }
        public int n_kopiowanie_dokumentow { get; set; }
        public int n_zmiana_rabatu_naglowka { get; set; }
        public int n_sprawdzanie_dostaw { get; set; }
        public int n_fiskalizacja { get; set; }
        public int n_autonum_lp { get; set; }
        public int i_put_towar { get; set; }
        public int i_put_stawka_vat { get; set; }
        public int i_put_cena_towaru { get; set; }
        public int i_put_ilosc { get; set; }
        public int i_put_jm { get; set; }
        public int i_put_ilosc_jm { get; set; }
        public int i_put_rabatu { get; set; }
        public int n_ustaw_pola { get; set; }
        public int n_ustaw_platnosc { get; set; }
        public int n_ustaw_defaultnumeracji { get; set; }
        public int n_generate_subitems { get; set; }
        public int i_przelicz_wartosczak { get; set; }

        #endregion Properties
        /// <summary>
        /// The arguments are positional and all but _opis are int, so two swapped arguments compile
        /// silently and land in the wrong properties. The order matches the property and DispId
        /// order, with ID first.
        /// </summary>
        public OpConstTypHaMag(int _id, string _opis, int _n_put_podmiot, int _n_put_odbiorca, int _n_put_vatlink,
                               int _n_put_paragonlink, int _n_put_faidlink, int _n_put_bufor, int _n_put_fiskalna, int _n_przelicz_agregaty,
                               int _n_zmiana_nb, int _n_zmiana_numeratora, int _n_kopiowanie_dokumentow, int _n_zmiana_rabatu_naglowka,
                               int _n_sprawdzanie_dostaw, int _n_fiskalizacja, int _n_autonum_lp, int _i_put_towar, int _i_put_stawka_vat,
                               int _i_put_cena_towaru, int _i_put_ilosc, int _i_put_jm, int _i_put_ilosc_jm, int _i_put_rabatu, int _n_ustaw_pola,
                               int _n_ustaw_platnosc, int _n_ustaw_defaultnumeracji, int _n_generate_subitems, int _i_przelicz_wartosczak)
        {
            ID = _id;
            Opis = _opis;
            n_put_podmiot = _n_put_podmiot;
            n_put_odbiorca = _n_put_odbiorca;
            n_put_vatlink = _n_put_vatlink;
            n_put_paragonlink = _n_put_paragonlink;
            n_put_faidlink = _n_put_faidlink;
            n_put_bufor = _n_put_bufor;
            n_put_fiskalna = _n_put_fiskalna;
            n_przelicz_agregaty = _n_przelicz_agregaty;
            n_zmiana_nb = _n_zmiana_nb;
            n_zmiana_numeratora = _n_zmiana_numeratora;
            n_kopiowanie_dokumentow = _n_kopiowanie_dokumentow;
            n_zmiana_rabatu_naglowka = _n_zmiana_rabatu_naglowka;
            n_sprawdzanie_dostaw = _n_sprawdzanie_dostaw;
            n_fiskalizacja = _n_fiskalizacja;
            n_autonum_lp = _n_autonum_lp;
            i_put_towar = _i_put_towar;
            i_put_stawka_vat = _i_put_stawka_vat;
            i_put_cena_towaru = _i_put_cena_towaru;
            i_put_ilosc = _i_put_ilosc;
            i_put_jm = _i_put_jm;
            i_put_ilosc_jm = _i_put_ilosc_jm;
            i_put_rabatu = _i_put_rabatu;
            n_ustaw_pola = _n_ustaw_pola;
            n_ustaw_platnosc = _n_ustaw_platnosc;
            n_ustaw_defaultnumeracji = _n_ustaw_defaultnumeracji;
            n_generate_subitems = _n_generate_subitems;
            i_przelicz_wartosczak = _i_przelicz_wartosczak;
        }
        /// <summary>
        /// Leaves every int at 0 and Opis null. OpConstTypyHaMag uses it together with an object
        /// initializer that sets the values.
        /// </summary>
        public OpConstTypHaMag()
        { }
    }
}
