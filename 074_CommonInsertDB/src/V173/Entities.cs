// The company database of InsERT GT as the model reaches it: one table a property.
using InsertGT.Database;

namespace Common.Insert.DB.V173
{
    public partial class Entities : GtContext
    {
        /// <summary>
        /// The connection string goes unchanged to GtContext; the Fixup override in the other part
        /// of this class links the rows.
        /// </summary>
        public Entities(string connectionString)
            : base(connectionString)
        {
        }

        public GtTable<adr_Historia> adr_Historia { get; set; }
        /// <summary>
        /// Fixup sets each row's sl_Wojewodztwo from adr_IdWojewodztwo.
        /// </summary>
        public GtTable<adr__Ewid> adr__Ewid { get; set; }
        public GtTable<dekl_Pole> dekl_Pole { get; set; }
        /// <summary>
        /// Fixup gives each row its dekl_Pole rows by dp_IdDeklaracji.
        /// </summary>
        public GtTable<dekl__Ewid> dekl__Ewid { get; set; }
        public GtTable<dkr_Pozycja> dkr_Pozycja { get; set; }
        /// <summary>
        /// Fixup attaches dkr_Pozycja rows by dko_IdDokumentu and the sl_Kategoria row by
        /// dkr_IdKategorii.
        /// </summary>
        public GtTable<dkr__Dokument> dkr__Dokument { get; set; }
        public GtTable<im_SchematImportu> im_SchematImportu { get; set; }
        public GtTable<im_SchematImportuPozDekretu> im_SchematImportuPozDekretu { get; set; }
        public GtTable<jpk_Plik> jpk_Plik { get; set; }
        public GtTable<kh_Parametr> kh_Parametr { get; set; }
        public GtTable<kh__Kontrahent> kh__Kontrahent { get; set; }
        public GtTable<kpr__Ksiega> kpr__Ksiega { get; set; }
        public GtTable<nz_RozDekret> nz_RozDekret { get; set; }
        public GtTable<nz__Finanse> nz__Finanse { get; set; }
        public GtTable<pd_RokObrotowy> pd_RokObrotowy { get; set; }
        /// <summary>
        /// Fixup attaches each row's pd_WspolnikPodatek rows and its is__Instytucja through
        /// pw_IdUS. pd_WspolnikSkladka rows point back here through pws_IdWspolnika.
        /// </summary>
        public GtTable<pd_Wspolnik> pd_Wspolnik { get; set; }
        public GtTable<pd_WspolnikPodatek> pd_WspolnikPodatek { get; set; }
        public GtTable<pd_WspolnikSkladka> pd_WspolnikSkladka { get; set; }
        public GtTable<pk_PlanKont> pk_PlanKont { get; set; }
        public GtTable<rb__RachBankowy> rb__RachBankowy { get; set; }
        public GtTable<sl_GrupaKh> sl_GrupaKh { get; set; }
        /// <summary>
        /// Indexed by kat_Id in Fixup and shared as the category of both vat__EwidVAT and
        /// dkr__Dokument rows.
        /// </summary>
        public GtTable<sl_Kategoria> sl_Kategoria { get; set; }
        public GtTable<sl_Opis> sl_Opis { get; set; }
        public GtTable<sl_Panstwo> sl_Panstwo { get; set; }
        public GtTable<sl_RejestrKsiegowy> sl_RejestrKsiegowy { get; set; }
        public GtTable<vat_DaneVAT> vat_DaneVAT { get; set; }
        /// <summary>
        /// Fixup attaches vat_DaneVAT and both vat_Oznaczenia tables by ev_Id, plus the row's
        /// category.
        /// </summary>
        public GtTable<vat__EwidVAT> vat__EwidVAT { get; set; }
        public GtTable<pd_Uzytkownik> pd_Uzytkownik { get; set; }
        public GtTable<vat_OznaczeniaJPKSprzedaz> vat_OznaczeniaJPKSprzedaz { get; set; }
        public GtTable<vat_OznaczeniaJPKZakup> vat_OznaczeniaJPKZakup { get; set; }
        /// <summary>
        /// Fixup links each row to the sl_UrzadSkarbowy row with the same id.
        /// </summary>
        public GtTable<is__Instytucja> is__Instytucja { get; set; }
        public GtTable<sl_UrzadSkarbowy> sl_UrzadSkarbowy { get; set; }
        public GtTable<sl_Wojewodztwo> sl_Wojewodztwo { get; set; }
        public GtTable<dekl_WersjaLatest> dekl_WersjaLatest { get; set; }
        /// <summary>
        /// Fixup gives each row its dekz_Deklaracja rows by dzd_IdNaliczenia.
        /// </summary>
        public GtTable<dekz__Naliczenie> dekz__Naliczenie { get; set; }
        public GtTable<dekz_Deklaracja> dekz_Deklaracja { get; set; }
    }
}
