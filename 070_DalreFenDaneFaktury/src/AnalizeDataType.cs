/*
 * Names each kind of invoice data with a fixed number from 0 to 12, then adds alias names that
 * share those numbers. The aliases are marked XmlIgnore, so XML serialization keeps to the primary
 * names.
 */
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Dane faktury, które szuka analizator OCR; okna skanów używają innych nazw tych samych
    /// danych (aliasy poniżej).
    /// </summary>
    public enum AnalizeDataType
    {
        NumerFaktury = 0,
        Nip = 1,
        Data = 2,
        Termin_platnosci = 3,
        FormaPlatnosci = 4,
        NumerKonta = 5,
        NumerRejestracyjny = 6,
        Waluta = 7,
        PozycjeFaktury = 8,
        KodyJpkVAT = 9,
        MetodaKasowa = 10,
        MPP = 11,
        IsKorekta = 12,

        /// <summary>
        /// An alias is the same value as its primary member: NazwaKontrahenta and kontrahent both
        /// hold 1, so they compare equal to Nip.
        /// </summary>
        [XmlIgnore] ANALIZE_NR_FAKTURY = NumerFaktury,
        [XmlIgnore] nrFaktury = NumerFaktury,
        [XmlIgnore] NazwaKontrahenta = Nip,
        [XmlIgnore] kontrahent = Nip,
        [XmlIgnore] DataDokumentu = Data,
        [XmlIgnore] dataWystawienia = Data,
        [XmlIgnore] DataPlatnosci = Termin_platnosci,
        [XmlIgnore] Rachunek = NumerKonta,
        [XmlIgnore] numerRejestracyjny = NumerRejestracyjny,
        [XmlIgnore] RejestrVat = NumerRejestracyjny
    }
}
