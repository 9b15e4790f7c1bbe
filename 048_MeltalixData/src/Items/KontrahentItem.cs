/*
 * Holds a counterparty's identification, name, address, bank and category data, with members that
 * normalize or derive values. NIP is cleaned on every read. SetNIPZagraniczny splits a prefixed
 * number into IsoCode and NIP, and UstawNazwe fills the name parts through PodzielNazwe.
 * LoadFromGus looks up the current NIP through BIRService and feeds the result back through
 * UstawNazwe and the address setters, so NIP must be set first.
 */
using Common.Enums;
using Common.FK.Items;
using Meltalix.Data.Interfaces;
using System;
using System.Collections.Generic;

namespace Meltalix.Data.Items
{
    public class KontrahentItem :     IAddedObject, IKontrahentItem
    {
        public KontrahentItem()
        {
            KontaBankowe = new List<KontoBankoweItem>();
            KodyJPKVat = new List<KodJPKVatItem>();
        }
        public int ID { get; set; }
        public TypPodmiotu TypPodmiotu { get; set; } = TypPodmiotu.Firma;
        private string nip = string.Empty;

        /// <summary>
        /// The raw value stays in nip, and only the getter strips separators. Setting "123-456 78
        /// 90" reads back as "1234567890".
        /// </summary>
        public string NIP
        {
            get { return nip.Replace("-", "").Replace(" ", ""); }
            set { nip = value; }
        }

        public bool NIP_PL { get; set; } = true;

        public string PESEL { get; set; } = string.Empty;
        public string Regon { get; set; } = string.Empty;
        public string Akronim { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public string NazwaSkrot { get; set; } = string.Empty;
        public string Nazwa1 { get; private set; } = string.Empty;
        public string Nazwa2 { get; private set; } = string.Empty;
        public string Miejscowosc { get; set; } = string.Empty;
        public string Ulica { get; set; } = string.Empty;
        public string NrDomu { get; set; } = string.Empty;
        public string NrLokalu { get; set; } = string.Empty;
        /// <summary>
        /// Appends "/" and the unit only when NrLokalu has text: "Polna", "5" and "3" give "Polna
        /// 5/3".
        /// </summary>
        public string UlicaNrDomuLokalu
        {
            get
            {
                string str = string.Format("{0} {1}", Ulica, NrDomu);
                if (!string.IsNullOrEmpty(NrLokalu))
                {
                    str += "/" + NrLokalu;
                }
                return str;
            }
        }


        public string Adres { get; set; } = string.Empty;
        public string KodPocztowy { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string StronaWWW { get; set; } = string.Empty;
        public string Gmina { get; set; } = string.Empty;
        public string Wojewodztwo { get; set; } = string.Empty;
        public string Poczta { get; set; } = string.Empty;
        public string FormaPlatnosci { get; set; } = string.Empty;
        public string Kraj { get; set; } = string.Empty;
        public string Powiat { get; set; } = string.Empty;
        public string IsoCode { get; set; } = string.Empty;
        public string KontoBankowe { get; set; } = string.Empty;
        public string KontoBankoweOpis { get; set; } = string.Empty;
        public int? BankID { get; set; }
        public int PrzelewDni { get; set; }
        public DaneClass Status { get; set; }
        public KontoClassM KontoRoz { get; set; }
        public KontoClassM KontoPrzych { get; set; }
        public KategoriaKodOpisClass KategoriaZakupu { get; set; }
        public KategoriaKodOpisClass KategoriaSprzedazy { get; set; }
        public List<KontoBankoweItem> KontaBankowe { get; set; }
        public List<KodJPKVatItem> KodyJPKVat { get; set; }

        public AddByType AddByType { get; set; } = AddByType.Manualny;

        /// <summary>
        /// The first two letters found anywhere become IsoCode, and every other character goes into
        /// NIP, so "DE123456789" gives "DE" and "123456789". With fewer than two letters it throws
        /// before any property changes.
        /// </summary>
        public void SetNIPZagraniczny(string nip)
        {
            var iso = string.Empty;
            var nr = string.Empty;

            foreach (var item in nip)
            {
                if (char.IsLetter(item) && iso.Length < 2)
                    iso += item.ToString();
                else
                    nr += item.ToString();
            }

            if (iso.Length != 2) throw new Exception("Niepoprawny NIP zagraniczny");

            IsoCode = iso;
            NIP = nr;
            NIP_PL = false;
        }

        /// <summary>
        /// A name of up to 50 characters fills Nazwa1 and NazwaSkrot, and Nazwa2 keeps its old
        /// value. Longer names are split: chunk one goes to Nazwa1 and NazwaSkrot, chunk two to
        /// Nazwa2, and the rest are dropped.
        /// </summary>
        public void UstawNazwe(string nazwa)
        {
            Nazwa = nazwa;

            if (nazwa.Length <= 50)
            {
                Nazwa1 = nazwa;
                NazwaSkrot = nazwa;
                return;
            }

            var division = PodzielNazwe(nazwa, 50);

            if (division.Count >= 2)
            {
                Nazwa1 = division[0];
                Nazwa2 = division[1];
            }
            else if (division.Count == 1)
                Nazwa1 = division[0];

            NazwaSkrot = division[0];
        }

        /// <summary>
        /// Closes a chunk when its length, trailing space included, plus the next word's length
        /// exceeds max_lenght. On the last word next_lenght keeps its previous value. With words of
        /// 30 and 29 characters: 31+29&gt;50 closes the first chunk, 30+29&gt;50 closes the second,
        /// and then "" is added, giving three entries.
        /// </summary>
        private List<string> PodzielNazwe(string nazwa, int max_lenght)
        {
            var result = new List<string>();
            var nazwaSplit = nazwa.Split(' ');
            var next_lenght = 0;
            var act_txt = string.Empty;

            for (int i = 0; i < nazwaSplit.Length; i++)
            {
                act_txt += nazwaSplit[i] + " ";

                if (i < nazwaSplit.Length - 1)
                    next_lenght = nazwaSplit[i + 1].Length;

                if (act_txt.Length + next_lenght > max_lenght)
                {
                    result.Add(act_txt.TrimEnd());
                    act_txt = string.Empty;
                }

                if (i == nazwaSplit.Length - 1 && act_txt.Length <= max_lenght)
                    result.Add(act_txt.TrimEnd());
            }

            return result;
        }
        public void LoadFromGus(string apiKey)
        {
            // Any exception is swallowed, so a failure part-way keeps whatever was already copied
            // and the caller gets no signal.
            try
            {
                // A null result leaves the item unchanged. When company.Dane is null, only the
                // name and locality fields are filled.
                var bir = new BIRService.BIRSearchService(apiKey, true);
                var company = bir.GetCompanyDataByNipId(NIP);

                if (company == null)
                    return;

                this.UstawNazwe(company.Nazwa);

                this.Miejscowosc = company.Miejscowosc;
                this.Gmina = company.Gmina;
                this.Powiat = company.Powiat;
                this.Wojewodztwo = company.Wojewodztwo;

                if (company.Dane == null)
                    return;

                this.Email = company.Dane.Email;
                this.KodPocztowy = company.Dane.KodPocztowyKreska;
                this.NrDomu = company.Dane.NrDomu;
                this.NrLokalu = company.Dane.NrLokalu;
                this.Telefon = company.Dane.Telefon;
                this.Ulica = company.Dane.Ulica;
            }
            catch
            {
            }
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}]", Nazwa, NIP);
        }


        /// <summary>
        /// Gives "1234567890 [ABC]", or the acronym alone when NIP is empty.
        /// </summary>
        public string FriendlyName
        {
            get
            {
                if (!string.IsNullOrEmpty(NIP))
                    return string.Format("{0} [{1}]", NIP, Akronim);

                return string.Format("{0}", Akronim);
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares both lists and every referenced object
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

    }
}
