/*
 * Links the rows held by the context in memory by matching foreign-key values, so callers can walk
 * from header rows to their detail rows and lookup rows.
 */
using System.Linq;

namespace Common.Insert.DB.V173
{
    public partial class Entities
    {
        /// <summary>
        /// The relations the callers walk, set on the loaded rows from their foreign keys.
        /// </summary>
        protected override void Fixup()
        {
            // Categories are indexed by kat_Id once; ToDictionary throws if two rows share an id.
            var kategorie = Rows<sl_Kategoria>().ToDictionary(k => k.kat_Id);
            foreach (var ev in Rows<vat__EwidVAT>())
            {
                // Each collection is replaced by a new List of the matching rows, which discards
                // the empty HashSet set by the entity constructor; with no match it becomes an
                // empty list.
                ev.vat_DaneVAT = Rows<vat_DaneVAT>().Where(x => x.dv_IdEwidVAT == ev.ev_Id).ToList();
                ev.vat_OznaczeniaJPKSprzedaz = Rows<vat_OznaczeniaJPKSprzedaz>().Where(x => x.vjs_IdEwidVAT == ev.ev_Id).ToList();
                ev.vat_OznaczeniaJPKZakup = Rows<vat_OznaczeniaJPKZakup>().Where(x => x.vjz_IdEwidVAT == ev.ev_Id).ToList();
                // Null when ev_IdKategorii is null or names no loaded category.
                ev.sl_Kategoria = ev.ev_IdKategorii.HasValue && kategorie.TryGetValue(ev.ev_IdKategorii.Value, out var k) ? k : null;
            }
            foreach (var d in Rows<dkr__Dokument>())
            {
                d.dkr_Pozycja = Rows<dkr_Pozycja>().Where(x => x.dko_IdDokumentu == d.dkr_Id).ToList();
                d.sl_Kategoria = d.dkr_IdKategorii.HasValue && kategorie.TryGetValue(d.dkr_IdKategorii.Value, out var k) ? k : null;
            }
            foreach (var e in Rows<dekl__Ewid>())
                e.dekl_Pole = Rows<dekl_Pole>().Where(x => x.dp_IdDeklaracji == e.de_Id).ToList();
            foreach (var w in Rows<pd_Wspolnik>())
            {
                w.pd_WspolnikPodatek = Rows<pd_WspolnikPodatek>().Where(x => x.pwr_IdWspolnika == w.pw_Id).ToList();
                // Single references use FirstOrDefault, which gives the first match, or null when
                // there is none.
                w.is__Instytucja = Rows<is__Instytucja>().FirstOrDefault(x => x.is_Id == w.pw_IdUS);
            }
            foreach (var i in Rows<is__Instytucja>())
            {
                // An institution and its sl_UrzadSkarbowy row are matched on the same id value:
                // sus_Id equal to is_Id.
                i.sl_UrzadSkarbowy = Rows<sl_UrzadSkarbowy>().FirstOrDefault(x => x.sus_Id == i.is_Id);
            }
            foreach (var s in Rows<pd_WspolnikSkladka>())
                s.pd_Wspolnik = Rows<pd_Wspolnik>().FirstOrDefault(x => x.pw_Id == s.pws_IdWspolnika);
            foreach (var n in Rows<dekz__Naliczenie>())
                n.dekz_Deklaracja = Rows<dekz_Deklaracja>().Where(x => x.dzd_IdNaliczenia == n.dzn_Id).ToList();
            foreach (var a in Rows<adr__Ewid>())
                a.sl_Wojewodztwo = Rows<sl_Wojewodztwo>().FirstOrDefault(x => x.woj_Id == a.adr_IdWojewodztwo);
        }
    }
}
