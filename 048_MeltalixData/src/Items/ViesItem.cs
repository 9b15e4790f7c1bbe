/*
 * Holds the result of a VAT number check: the validity flag, the name and the raw address, plus a
 * Polish message chosen from Valid. The constructor splits the address into street, house number,
 * flat number, postal code and city. All setters are private, so these fields are fixed after
 * construction.
 */
namespace Meltalix.Data.Items
{
    public class ViesItem
    {


        public bool Valid { get; private set; }

        public string ValidMsg
        {
            get
            {
                string validMsg;
                if (!this.Valid)
                    validMsg = "Podmiot o podanym numerze NIP nie posiada aktywnego numeru VAT";
                else
                    validMsg = "Podmiot o podanym numerze NIP posiada aktywny numer VAT";

                return validMsg;
            }
        }

        public string Name { get; private set; } = string.Empty;

        public string Address { get; private set; } = string.Empty;

        public string Miejscowosc { get; private set; } = string.Empty;


        public string NrDomu { get; private set; } = string.Empty;

        public string NrLokalu { get; private set; } = string.Empty;

        public string KodPocztowy { get; private set; } = string.Empty;

        public string Ulica { get; private set; } = string.Empty;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ViesItem(bool valid, string name, string address)
        {
            this.Valid = valid;
            this.Name = name;
            this.Address = address;

            // Address must not be null here, since DecodeAdress splits it.
            this.DecodeAdress();
        }

        private void DecodeAdress()
        {
            string[] addressline = this.Address.Split('\n');
            // With fewer than two lines, every parsed field stays empty.
            if (addressline.Length < 2) return;
            // Only the first three space-separated tokens of the first line are used. For example,
            // "Street 5 M3" gives Ulica "Street", NrDomu "5" and NrLokalu "3" once the "M" is
            // removed.
            string[] ulicaline = addressline[0].Split(' ');
            if (ulicaline.Length >= 2)
            {
                this.Ulica = ulicaline[0];
                this.NrDomu = ulicaline[1];
                if (ulicaline.Length >= 3)
                {
                    this.NrLokalu = ulicaline[2].Replace("M","").Trim();
                }
            }

            // Only the first two tokens of the second line count: the postal code, then the first
            // word of the city name.
            string[] cityline = addressline[1].Split(' ');
            if (cityline.Length >= 2)
            {
                this.KodPocztowy = cityline[0].Trim();
                this.Miejscowosc = cityline[1].Trim();
            }
        }
    }
}
