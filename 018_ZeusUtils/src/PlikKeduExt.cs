/*
 * Builds message-template parameters from a PlikKedu. The "yyyyMM" period becomes a readable name,
 * the client's FriendlyName is used ahead of PlatnikSkrot, and the long amount goes through
 * LongToDecimal.
 */
using Common.Functions;
using Common.Functions.Types;
using Meltalix.DB.Model;
using Zeus.Logic.Items;

namespace Zeus.Utils
{
    public static class PlikKeduExt
    {
        public static SzablonWiadomosciZeusParams ToSzablonParams(this PlikKedu pk)
        {
            OkresType typ = new OkresType(pk.Okres, "yyyyMM");
            string klient = string.IsNullOrEmpty(pk.Klient.FriendlyName) ? pk.Klient.PlatnikSkrot : pk.Klient.FriendlyName;

            return new SzablonWiadomosciZeusParams()
            {
                NazwaKlienta = klient,
                Kwota = Converters.LongToDecimal(pk.KwotaDRA),
                Okres = typ.FriendlyName,
                RachunekZUS = !string.IsNullOrEmpty(pk.Klient.MikrorachunekZUS) ? pk.Klient.MikrorachunekZUS : "-------------------"
            };
        }
    }
}
