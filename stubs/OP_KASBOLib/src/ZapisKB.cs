// Stand-in for OP_KASBOLib (Optima cash/bank): a new cash/bank entry gets its number as the host
// gives it, KP (in) or KW (out), the next of that kind in its report, then the report's number.
using System;
using System.Data;
using System.Linq;
using MelnoRio;

namespace OP_KASBOLib
{
    public partial class ZapisKBClass
    {
        public override void OnSave(SaveType _iAction)
        {
            base.OnSave(_iAction);
            if (_iAction != SaveType.stComplete || GetString("BZp_NumerPelny").Length > 0)
                return;
            int raport = GetInt("BZp_BRpID");
            int kierunek = GetInt("BZp_Kierunek");
            DataTable t = Sesja.Connection.Tabela(Tabela);
            int n = t.Rows.Cast<DataRow>().Count(r => Convert.ToInt32(r["BZp_BRpID"]) == raport && Convert.ToInt32(r["BZp_Kierunek"]) == kierunek);
            DataRow rp = Sesja.Connection.Tabela("CDN.BnkRaporty").Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["BRp_BRpID"]) == raport);
            Set("BZp_NumerPelny", (kierunek > 0 ? "KP" : "KW") + "/" + n + "/" + (rp == null ? string.Empty : Convert.ToString(rp["BRp_NumerPelny"])));
            base.OnSave(SaveType.stUpdate);
        }
    }
}
