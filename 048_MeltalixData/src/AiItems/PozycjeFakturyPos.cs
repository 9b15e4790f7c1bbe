/*
 * Invoice line item that adds the owning invoice's id, as a plain int, to everything
 * PozycjeFaktury carries. One constructor leaves all fields at their defaults; the other copies a
 * PozycjeFaktury field by field.
 */
using Meltalix.DB.Model;

namespace Meltalix.Data.AiItems
{
    public class PozycjeFakturyPos : PozycjeFaktury
    {
        public int IdFaktury { get; set; }

        public PozycjeFakturyPos(){
        }
        public PozycjeFakturyPos(PozycjeFaktury pos){
            // pos.Faktura must be set, since a null Faktura throws here before any field is
            // copied.
            this.IdFaktury = pos.Faktura.ID;
            this.Nazwa = pos.Nazwa;
            this.PKWIU = pos.PKWIU;
            this.Ilosc = pos.Ilosc;
            this.Jednostka = pos.Jednostka;
            this.CenaJednostkowaBrutto = pos.CenaJednostkowaBrutto;
            this.CenaJednostkowaNetto = pos.CenaJednostkowaNetto;
            this.StawkaVat = pos.StawkaVat;
            this.WartoscVat = pos.WartoscVat;
            this.WartoscNetto = pos.WartoscNetto;
            this.WartoscBrutto = pos.WartoscBrutto;
            this.Kategoria = pos.Kategoria;
        }
    }
}
