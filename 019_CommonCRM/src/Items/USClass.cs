/*
 * Address and contact record made of plain strings that start null: name, code, postal code, town,
 * street, phone, fax, e-mail and province.
 */
namespace Common.CRM.Items
{
    public class USClass
    {
        public string Nazwa { get; set; }
        public string Kod { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string Email { get; set; }
        public string Wojewodztwo { get; set; }

    }
}
