/*
 * Holds one contractor record as a flat set of fields, and turns it into text and back again as a
 * simple line-based block. ToString writes a "Kontrahent{" line, then one "name=value" line for
 * every property that carries a DisplayName, then a closing "}" line. GetKontrhenci walks such
 * lines, opens a new record at each header, fills it through SetValue and adds it to the list at
 * each "}". Only some of the written keys are read back, so the other fields keep their defaults
 * after a round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Common.Symfonia.Classes
{
    /// <summary>
    /// Every property with a DisplayName wraps one private field, and that display name is the key
    /// used in the text format.
    /// </summary>
    public class KontrahentSymfonia
    {
        int id = 0;
        /// <summary>
        /// The defaults that are not empty or zero (subtyp 1, podatnikVAT 1, krajKod "PL",
        /// krajNazwa "Polska") are what ToString prints for a new record. A record parsed by
        /// GetKontrhenci also keeps them, because SetValue never sets these keys.
        /// </summary>
        int subtyp = 1;
        int flag = 0;
        int znacznik = 0;
        string kod = string.Empty;
        string nazwa = string.Empty;
        string miejscowosc = string.Empty;
        string ulica = string.Empty;
        string dom = string.Empty;
        string lokal = string.Empty;
        string kodpocz = string.Empty;
        string nip = string.Empty;
        string regon = string.Empty;
        string pesel = string.Empty;
        int statusUE = 0;
        string tel1 = string.Empty;
        string tel2 = string.Empty;
        string fax = string.Empty;
        string email = string.Empty;
        string www = string.Empty;
        string naglowek = string.Empty;
        string nazwisko = string.Empty;
        string imie = string.Empty;
        string bnazwa = string.Empty;
        string badres = string.Empty;
        string bkonto = string.Empty;
        string rejon = string.Empty;
        int id_fm = 0;
        int osfiz = 0;
        int podatnikVAT = 1;
        string krajKod = "PL";
        string krajNazwa = "Polska";

        #region Properties and List of available types
        [DisplayName("id")]
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        [DisplayName("flag")]
        public int Flag
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }

        [DisplayName("subtyp")]
        public int SubType
        {
            get
            {
                return subtyp;
            }
            set
            {
                subtyp = value;
            }
        }

        [DisplayName("znacznik")]
        public int Znacznik
        {
            get
            {
                return znacznik;
            }
            set
            {
                znacznik = value;
            }
        }

        [DisplayName("kod")]
        public string Kod
        {
            get
            {
                return kod;
            }
            set
            {
                kod = value;
            }
        }

        [DisplayName("nazwa")]
        public string Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                nazwa = value;
            }
        }

        [DisplayName("miejscowosc")]
        public string Miejscowosc
        {
            get
            {
                return miejscowosc;
            }
            set
            {
                miejscowosc = value;
            }
        }


        [DisplayName("ulica")]
        public string Ulica
        {
            get
            {
                return ulica;
            }
            set
            {
                ulica = value;
            }
        }

        [DisplayName("dom")]
        public string Dom
        {
            get
            {
                return dom;
            }
            set
            {
                dom = value;
            }
        }

        [DisplayName("lokal")]
        public string Lokal
        {
            get
            {
                return lokal;
            }
            set
            {
                lokal = value;
            }
        }

        [DisplayName("kodpocz")]
        public string KodPocztowy
        {
            get
            {
                return kodpocz;
            }
            set
            {
                kodpocz = value;
            }
        }

        [DisplayName("nip")]
        public string NIP
        {
            get
            {
                return nip;
            }
            set
            {
                nip = value;
            }
        }

        /// <summary>
        /// Gives the NIP with every hyphen removed, so "12-34" reads as "1234". It has no
        /// DisplayName, so ToString leaves it out and it is never parsed.
        /// </summary>
        public string NIPBezKresek
        {
            get
            {
                return nip.Replace("-", "");
            }
        }

        [DisplayName("regon")]
        public string REGON
        {
            get
            {
                return regon;
            }
            set
            {
                regon = value;
            }
        }

        [DisplayName("pesel")]
        public string PESEL
        {
            get
            {
                return pesel;
            }
            set
            {
                pesel = value;
            }
        }

        [DisplayName("statusUE")]
        public int StatusEU
        {
            get
            {
                return statusUE;
            }
            set
            {
                statusUE = value;
            }
        }

        [DisplayName("tel1")]
        public string Telefon1
        {
            get
            {
                return tel1;
            }
            set
            {
                tel1 = value;
            }
        }

        [DisplayName("tel2")]
        public string Telefon2
        {
            get
            {
                return tel2;
            }
            set
            {
                tel2 = value;
            }
        }

        [DisplayName("fax")]
        public string Fax
        {
            get
            {
                return fax;
            }
            set
            {
                fax = value;
            }
        }

        [DisplayName("email")]
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }

        [DisplayName("www")]
        public string WWW
        {
            get
            {
                return www;
            }
            set
            {
                www = value;
            }
        }

        [DisplayName("naglowek")]
        public string Naglowek
        {
            get
            {
                return naglowek;
            }
            set
            {
                naglowek = value;
            }
        }

        [DisplayName("nazwisko")]
        public string Nazwisko
        {
            get
            {
                return nazwisko;
            }
            set
            {
                nazwisko = value;
            }
        }

        [DisplayName("imie")]
        public string Imie
        {
            get
            {
                return imie;
            }
            set
            {
                imie = value;
            }
        }

        [DisplayName("bnazwa")]
        public string BankNazwa
        {
            get
            {
                return bnazwa;
            }
            set
            {
                bnazwa = value;
            }
        }

        [DisplayName("badres")]
        public string BankAdres
        {
            get
            {
                return badres;
            }
            set
            {
                badres = value;
            }
        }

        [DisplayName("bkonto")]
        public string BankKonto
        {
            get
            {
                return bkonto;
            }
            set
            {
                bkonto = value;
            }
        }

        [DisplayName("rejon")]
        public string Rejon
        {
            get
            {
                return rejon;
            }
            set
            {
                rejon = value;
            }
        }

        [DisplayName("id_fm")]
        public int IDFm
        {
            get
            {
                return id_fm;
            }
            set
            {
                id_fm = value;
            }
        }

        [DisplayName("osfiz")]
        public int OsobaFizyczna
        {
            get
            {
                return osfiz;
            }
            set
            {
                osfiz = value;
            }
        }

        [DisplayName("podatnikVAT")]
        public int PodatnikVAT
        {
            get
            {
                return podatnikVAT;
            }
            set
            {
                podatnikVAT = value;
            }
        }

        [DisplayName("krajKod")]
        public string KodKraju
        {
            get
            {
                return krajKod;
            }
            set
            {
                krajKod = value;
            }
        }

        [DisplayName("krajNazwa")]
        public string KrajNazwa
        {
            get
            {
                return krajNazwa;
            }
            set
            {
                krajNazwa = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds the text block by reflection over the public properties, so a new property with a
        /// DisplayName shows up in the output with no change here. Values are written as they are,
        /// and a value containing "=" splits into more than two parts, so it is skipped when read
        /// back.
        /// </summary>
        public override string ToString()
        {
            PropertyInfo[] pi = typeof(KontrahentSymfonia).GetProperties();

            string k = "Kontrahent{\n";
            foreach (PropertyInfo p in pi)
            {
                // An exception while reading one property drops only that property's line, and the
                // loop goes on with the rest.
                try
                {
                    object[] attribs = p.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                    
                    // A property without a DisplayName, such as NIPBezKresek, has no key in the
                    // format and is skipped.
                    if (attribs.Length == 0)
                    {
                        continue;
                    }

                    DisplayNameAttribute dna = attribs.Cast<DisplayNameAttribute>().Single();
                    object val = p.GetValue(this, null);

                    // A null value prints as nothing after the "=", as in "email=". It reads back
                    // as an empty string, because the split still gives two parts.
                    string v = string.Empty;
                    if (val != null)
                    {
                        v = val.ToString();
                    }

                    // Each line uses the display name as its key, so an ID of 5 gives "id=5".
                    k += string.Format("{0}={1}\n", dna.DisplayName, v);
                }
                catch (Exception ex)
                {
                    string m = ex.Message;
                }
            }
            // The closing line is exactly "}", and GetKontrhenci needs that to end a record.
            k += "}\n";
            return k;
        }

        /// <summary>
        /// Parses lines in the format ToString writes and returns the records in the order their
        /// headers appear; empty input gives an empty list. The caller must split the text into
        /// lines first. Lines outside a record and lines that are not key=value are ignored. A
        /// record whose "}" never comes is not added, and a new header before the "}" starts the
        /// record over.
        /// </summary>
        public static List<KontrahentSymfonia> GetKontrhenci(string[] lines)
        {
            List<KontrahentSymfonia> kontrahenci = new List<KontrahentSymfonia>();
            KontrahentSymfonia ks = null;
            


            foreach (string s in lines)
            {
                // The header is matched anywhere in the line, so text before "Kontrahent{" still
                // opens a record, and the rest of that line is not parsed.
                if (s.IndexOf("Kontrahent{") > -1)
                {
                    ks = new KontrahentSymfonia();
                }
                else if (s == "}")
                {
                    // Only a line that is exactly "}" closes the record; surrounding spaces stop
                    // it from matching.
                    kontrahenci.Add(ks);
                    ks = null;
                }
                else if (ks != null)
                {
                    // The split happens at every '='. "www=a=b" gives three parts and the line is
                    // dropped, while "nazwa=" gives two parts and sets an empty name.
                    string[] ar = s.Split(new char[] { '=' });
                    if (ar.Length == 2)
                    {
                        // Key and value are trimmed, so " nazwa = ABC " sets Nazwa to "ABC".
                        SetValue(ks, ar[0].Trim(), ar[1].Trim());
                    }
                }
            }

            return kontrahenci;
        }

        /// <summary>
        /// Assigns one parsed value by its key. Only id, kod, nazwa, miejscowosc, ulica, dom,
        /// lokal, kodpocz, nip, tel1, email and www are handled; every other key, including the
        /// rest that ToString writes, is ignored. Keys are matched case-sensitively.
        /// </summary>
        private static void SetValue(KontrahentSymfonia ks, string name, string val)
        {
            try
            {
                if (name == "id")
                {
                    // Convert.ToInt32 throws on text that is not a whole number, such as "id=abc"
                    // or "id=". The empty catch then leaves ID at its previous value, which is 0
                    // for a fresh record.
                    ks.ID = Convert.ToInt32(val);
                }
                else if (name == "kod")
                {
                    ks.kod = val;
                }
                else if (name == "nazwa")
                {
                    ks.Nazwa = val;
                }
                else if (name == "miejscowosc")
                {
                    ks.miejscowosc = val;
                }
                else if (name == "ulica")
                {
                    ks.ulica = val;
                }
                else if (name == "dom")
                {
                    ks.dom = val;
                }
                else if (name == "lokal")
                {
                    ks.lokal = val;
                }
                else if (name == "kodpocz")
                {
                    ks.KodPocztowy = val;
                }
                else if (name == "nip")
                {
                    ks.NIP = val;
                }
                else if (name == "tel1")
                {
                    ks.Telefon1 = val;
                }
                else if (name == "email")
                {
                    ks.Email = val;
                }
                else if (name == "www")
                {
                    ks.WWW = val;
                }
            }
            catch 
            {
            
            }
        }
        
    }
}
