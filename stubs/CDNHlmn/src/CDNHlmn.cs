// Stand-in for the CDNHlmn interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
// A trade document (sales invoice) works as the host does at save: each line's net value is its
// price times its quantity, the header gets the sum of its lines (TrN_RazemNetto), the tax number
// of its contractor (TrN_PodNipE) and its full number "<symbol>/<n>/<year>", n counted per symbol
// and year.
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNHlmn
{
    public interface IDokumentHaMag
    {
        int ID { get; }
        dynamic TypDokumentu { get; set; }
        dynamic Symbol { get; set; }
        dynamic NumerPelny { get; set; }
        dynamic Podmiot { get; set; }
        dynamic DataDok { get; set; }
        dynamic DataWys { get; set; }
        dynamic Termin { get; set; }
        dynamic FormaPlatnosci { get; set; }
        dynamic Elementy { get; set; }
    }

    [ProgId("CDN.DokumentyHaMag")]
    public partial class DokumentHaMagClass : ObiektSesji, IDokumentHaMag
    {
        public static readonly string Tabela = "CDN.TraNag";
        protected override string Klucz => "TrN_TrNID";
        public dynamic TypDokumentu { get => Get("TrN_TypDokumentu"); set => Set("TrN_TypDokumentu", (object)value); }
        public dynamic Symbol { get => Get("TrN_Symbol"); set => Set("TrN_Symbol", (object)value); }
        public dynamic NumerPelny { get => Get("TrN_NumerPelny"); set => Set("TrN_NumerPelny", (object)value); }
        public dynamic Podmiot { get => Ref("CDN.Kontrahenci", "Knt_KntId", "TrN_PodID"); set => SetRef("TrN_PodID", (object)value); }
        public dynamic DataDok { get => Get("TrN_DataDok"); set => Set("TrN_DataDok", (object)value); }
        public dynamic DataWys { get => Get("TrN_DataWys"); set => Set("TrN_DataWys", (object)value); }
        public dynamic Termin { get => Get("TrN_Termin"); set => Set("TrN_Termin", (object)value); }
        public dynamic FormaPlatnosci { get => Ref("CDN.FormyPlatnosci", "FPl_FPlId", "TrN_FPlID"); set => SetRef("TrN_FPlID", (object)value); }
        public dynamic RazemNetto { get => Get("TrN_RazemNetto"); set => Set("TrN_RazemNetto", (object)value); }
        public dynamic Elementy { get => Dzieci(typeof(global::CDNHlmn.ElementHaMagClass), "CDN.TraElem", "TrE_TrNID"); set { } }

        public override void OnSave(SaveType _iAction)
        {
            base.OnSave(_iAction);
            if (_iAction != SaveType.stComplete || GetString("TrN_NumerPelny").Length > 0)
                return;
            // the lines are in their table now: the host's totals, contractor data and number
            decimal netto = 0m;
            foreach (ElementHaMagClass e in Elementy)
                netto += (decimal)e.WartoscNetto;
            Set("TrN_RazemNetto", netto);
            var podmiot = Podmiot as KontrahentClass;
            Set("TrN_PodNipE", podmiot == null ? string.Empty : (string)Convert.ToString(podmiot.Nip));
            DateTime data = GetDate("TrN_DataDok");
            string symbol = GetString("TrN_Symbol");
            DataTable t = Sesja.Connection.Tabela(Tabela);
            int n = t.Columns.Contains("TrN_NumerPelny")
                ? t.Rows.Cast<DataRow>().Count(r => !r.IsNull("TrN_NumerPelny") && Convert.ToString(r["TrN_NumerPelny"]).StartsWith(symbol + "/") && Convert.ToString(r["TrN_NumerPelny"]).EndsWith("/" + data.Year))
                : 0;
            Set("TrN_NumerPelny", symbol + "/" + (n + 1) + "/" + data.Year);
            base.OnSave(SaveType.stUpdate);
        }
    }

    public interface IElementHaMag
    {
        dynamic TowarNazwa { get; set; }
        dynamic Ilosc { get; set; }
        dynamic Cena { get; set; }
        dynamic WartoscNetto { get; }
    }

    [ProgId("CDN.ElementyHaMag")]
    public partial class ElementHaMagClass : ObiektSesji, IElementHaMag
    {
        public static readonly string Tabela = "CDN.TraElem";
        protected override string Klucz => "TrE_TrEID";
        public dynamic TowarNazwa { get => Get("TrE_TwrNazwa"); set => Set("TrE_TwrNazwa", (object)value); }
        public dynamic Ilosc { get => Get("TrE_Ilosc"); set => Set("TrE_Ilosc", (object)value); }
        public dynamic Cena { get => Get("TrE_Cena"); set => Set("TrE_Cena", (object)value); }
        public dynamic WartoscNetto => GetDecimal("TrE_Cena") * GetDecimal("TrE_Ilosc");
    }
}
