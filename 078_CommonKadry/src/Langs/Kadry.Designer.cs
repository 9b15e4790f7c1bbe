namespace Common.Kadry.Langs
{
    /// <summary>
    /// Teksty modułu kadr (Langs/Kadry.resx).
    /// </summary>
    public class Kadry
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Kadry()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Common.Kadry.Langs.Kadry", typeof(Kadry).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string Pracownicy
        {
            get { return ResourceManager.GetString("Pracownicy", Culture); }
        }

        public static string WyslijListePracownikow
        {
            get { return ResourceManager.GetString("WyslijListePracownikow", Culture); }
        }

        public static string PobierzNieobecnosci
        {
            get { return ResourceManager.GetString("PobierzNieobecnosci", Culture); }
        }

        public static string UmowyZlecenie
        {
            get { return ResourceManager.GetString("UmowyZlecenie", Culture); }
        }

        public static string WyslijListeUmowZlecen
        {
            get { return ResourceManager.GetString("WyslijListeUmowZlecen", Culture); }
        }

        public static string PobierzEwidencjeCzasuPracy
        {
            get { return ResourceManager.GetString("PobierzEwidencjeCzasuPracy", Culture); }
        }

        public static string RaportyCykliczne
        {
            get { return ResourceManager.GetString("RaportyCykliczne", Culture); }
        }

        public static string DodajWzorRaportu
        {
            get { return ResourceManager.GetString("DodajWzorRaportu", Culture); }
        }

        public static string WyślijRaport
        {
            get { return ResourceManager.GetString("WyślijRaport", Culture); }
        }

        public static string DokumentyOdKlienta
        {
            get { return ResourceManager.GetString("DokumentyOdKlienta", Culture); }
        }

        public static string PobierzDokumenty
        {
            get { return ResourceManager.GetString("PobierzDokumenty", Culture); }
        }

        public static string ListaPobranychDokumentow
        {
            get { return ResourceManager.GetString("ListaPobranychDokumentow", Culture); }
        }

        public static string SynchronizacjaPracownikow
        {
            get { return ResourceManager.GetString("SynchronizacjaPracownikow", Culture); }
        }

        public static string GenerowanieWydrukow
        {
            get { return ResourceManager.GetString("GenerowanieWydrukow", Culture); }
        }
    }
}
