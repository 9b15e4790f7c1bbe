// Stand-in for the CDNDeklaracje interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNDeklaracje
{
    public interface IDeklaracja2
    {
        dynamic TypDeklar { get; set; }
        dynamic get_Wartosc(string pole);
        PolaDeklaracji Wartosc { get; }
        dynamic Numer { get; set; }
        dynamic Miesiac { get; set; }
        dynamic Rok { get; set; }
        dynamic Pracownik { get; set; }
        dynamic KwotaCalkowita { get; set; }
        dynamic PlatnoscDokumentu { get; set; }
        dynamic Symbol { get; set; }
        dynamic NumerPelny { get; set; }
        dynamic Wersja { get; set; }
        dynamic Podmiot { get; set; }
        dynamic Zatwierdzony { get; set; }
        dynamic DataDok { get; set; }
        int ID { get; }
        dynamic Termin { get; set; }
    }

    [ProgId("CDNDeklaracje.Deklaracje")]
    public partial class DeklaracjaClass : ObiektSesji, IDeklaracja2
    {
        public static readonly string Tabela = "CDN.DeklNag";
        protected override string Klucz => "DkN_DkNID";
        public dynamic TypDeklar { get => (TypDeklarEnum)GetInt("DkN_TypDeklar"); set => Set("DkN_TypDeklar", (int)value); }
        public dynamic Numer { get => Get("DkN_Numer"); set => Set("DkN_Numer", (object)value); }
        public dynamic Miesiac { get => GetInt("DkN_Miesiac"); set => Set("DkN_Miesiac", (object)value); }
        public dynamic Rok { get => GetInt("DkN_Rok"); set => Set("DkN_Rok", (object)value); }
        public dynamic Pracownik { get => Get("DkN_Pracownik"); set => Set("DkN_Pracownik", (object)value); }
        public dynamic KwotaCalkowita { get => GetDecimal("DkN_KwotaCalkowita"); set => Set("DkN_KwotaCalkowita", (object)value); }
        public dynamic PlatnoscDokumentu { get => new PlatnoscDeklaracji(Sesja, ID); set { } }
        public dynamic Symbol { get => Get("DkN_Symbol"); set => Set("DkN_Symbol", (object)value); }
        public dynamic NumerPelny { get => Get("DkN_NumerPelny"); set => Set("DkN_NumerPelny", (object)value); }
        public dynamic Wersja { get => GetInt("DkN_Wersja"); set => Set("DkN_Wersja", (object)value); }
        public dynamic Podmiot { get => Ref("CDN.Kontrahenci", "Knt_KntId", "DkN_PodmiotID"); set => SetRef("DkN_PodmiotID", (object)value); }
        public dynamic Zatwierdzony { get => GetInt("DkN_Zatwierdzony"); set => Set("DkN_Zatwierdzony", (object)value); }
        public dynamic DataDok { get => GetDate("DkN_DataDok"); set => Set("DkN_DataDok", (object)value); }
        public dynamic Date { get => GetDate("DkN_Date"); set => Set("DkN_Date", (object)value); }
        public dynamic Termin { get => GetDate("DkN_Termin"); set => Set("DkN_Termin", (object)value); }
    }

    /// <summary>The form's fields by name (Wartosc[pole], as get_Wartosc(pole)).</summary>
    public class PolaDeklaracji
    {
        private readonly IDeklaracja2 d;
        public PolaDeklaracji(IDeklaracja2 d) { this.d = d; }
        public dynamic this[string pole] => d.get_Wartosc(pole);
    }

    public partial class DeklaracjaClass
    {
        public PolaDeklaracji Wartosc => new PolaDeklaracji(this);

        /// <summary>A field of the declaration's form: the row (DkP_DkNID, DkP_Nazwa) of CDN.DeklPola, its DkP_Wartosc (null when none).</summary>
        public dynamic get_Wartosc(string pole)
        {
            var t = Sesja.Connection.Tabela("CDN.DeklPola");
            if (!t.Columns.Contains("DkP_DkNID") || !t.Columns.Contains("DkP_Nazwa") || !t.Columns.Contains("DkP_Wartosc"))
                return null;
            foreach (System.Data.DataRow r in t.Rows)
                if (!r.IsNull("DkP_DkNID") && Convert.ToInt32(r["DkP_DkNID"]) == ID && string.Equals(Convert.ToString(r["DkP_Nazwa"]), pole, StringComparison.OrdinalIgnoreCase))
                    return r.IsNull("DkP_Wartosc") ? null : r["DkP_Wartosc"];
            return null;
        }
    }

    /// <summary>The payment of a declaration: its cash/bank events are the CDN.BnkZdarzenia rows whose BZd_DeklID names it.</summary>
    public class PlatnoscDeklaracji : OP_KASBOLib.PlatnoscDokumentu
    {
        private readonly AdoSession sesja;
        private readonly int id;

        public PlatnoscDeklaracji(AdoSession sesja, int id)
        {
            this.sesja = sesja;
            this.id = id;
        }

        public dynamic ZdarzeniaKB
        {
            get
            {
                var lista = new System.Collections.Generic.List<OP_KASBOLib.ZdarzenieKB>();
                var t = sesja.Connection.Tabela("CDN.BnkZdarzenia");
                if (!t.Columns.Contains("BZd_DeklID"))
                    return lista;
                foreach (System.Data.DataRow r in t.Rows)
                    if (!r.IsNull("BZd_DeklID") && Convert.ToInt32(r["BZd_DeklID"]) == id)
                        lista.Add((OP_KASBOLib.ZdarzenieKB)sesja.CreateObject("CDN.ZdarzeniaKB", "BZd_BZdID=" + r["BZd_BZdID"]));
                return lista;
            }
        }
    }
}
