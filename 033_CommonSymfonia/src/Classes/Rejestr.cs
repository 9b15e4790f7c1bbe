/*
 * Describes one VAT register: its ID and name, plus the rate ID, marker ID, EU flag and service
 * flag that PozycjaVatFiK copies when it selects this register.
 */
namespace Common.Symfonia.Classes
{
    public class Rejestr
    {
        public Rejestr()
        {

        }

        public Rejestr(int id, string nazwa, int stawka_vat_id, int znacznik_id, bool eu, bool usluga)
        {
            ID = id;
            Nazwa = nazwa;
            StawkaVatID = stawka_vat_id;
            ZnacznikID = znacznik_id;
            EU = eu;
            Usluga = usluga;
        }

        /// <summary>
        /// This overload leaves EU and Usluga false.
        /// </summary>
        public Rejestr(int id, string nazwa, int stawka_vat_id, int znacznik_id)
        {
            ID = id;
            Nazwa = nazwa;
            StawkaVatID = stawka_vat_id;
            ZnacznikID = znacznik_id;
        }

        public int ID { get; set; }
        public string Nazwa { get; set; } = string.Empty;
        public int StawkaVatID { get; set; }
        public int ZnacznikID { get; set; }
        public bool EU { get; set; }
        public bool Usluga { get; set; }
    }
}
