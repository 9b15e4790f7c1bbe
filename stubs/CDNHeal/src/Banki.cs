// Stand-in for the CDNHeal interop of the Optima host program: the bank dictionary (CDN.BnkNazwy,
// as OptimaClass.GetBankiList reads it); a new bank is a new row of the company database kept by
// the ADODB stand-in.
using System.Runtime.InteropServices;
using MelnoRio;

namespace CDNHeal
{
    public interface IBank
    {
        int ID { get; }
        dynamic Akronim { get; set; }
        dynamic Nazwa1 { get; set; }
        dynamic Numer { get; set; }
        dynamic Miasto { get; set; }
    }

    [ProgId("CDN.Banki")]
    public partial class BankClass : ObiektSesji, IBank
    {
        public static readonly string Tabela = "CDN.BnkNazwy";
        protected override string Klucz => "BNa_BNaId";
        public dynamic Akronim { get => Get("BNa_Akronim"); set => Set("BNa_Akronim", (object)value); }
        public dynamic Nazwa1 { get => Get("BNa_Nazwa1"); set => Set("BNa_Nazwa1", (object)value); }
        public dynamic Nazwa2 { get => Get("BNa_Nazwa2"); set => Set("BNa_Nazwa2", (object)value); }
        public dynamic Numer { get => Get("BNa_Numer"); set => Set("BNa_Numer", (object)value); }
        public dynamic Miasto { get => Get("BNa_Miasto"); set => Set("BNa_Miasto", (object)value); }
    }
}
