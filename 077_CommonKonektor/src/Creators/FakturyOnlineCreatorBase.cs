using System;
using System.Globalization;
using System.Linq;
using Common.Enums;
using Common.Konektor.Interfaces;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;

namespace Common.Konektor.Creators
{
    /// <summary>
    /// What both downloads share: the client, the context's database session, the service and
    /// the reading of the service's texts (numbers with a dot, dates yyyy-MM-dd, rates "23", "8",
    /// "zw", "np", ...). A document already stored for the client under the same service id is
    /// not stored again.
    /// </summary>
    public abstract class FakturyOnlineCreatorBase : IFakturaOnlineCreator
    {
        protected readonly Kontrahenci knt;
        protected readonly ContextApp context;
        protected readonly SOAPMeltalix soap;

        protected FakturyOnlineCreatorBase(Kontrahenci knt, ContextApp context, SOAPMeltalix soap)
        {
            this.knt = knt;
            this.context = context;
            this.soap = soap;
        }

        public abstract int DownloadInvoices(DateTime okres);

        protected bool Exists(string id_mob)
        {
            return context.DbSession.Query<FakturyOnline>().Any(q => q.Kontrahenci.ID == knt.ID && q.Id_mob == id_mob);
        }

        /// <summary>Stores what nowa makes of each document (null: skip) unless stored; returns how many.</summary>
        protected int Zapisz<T>(T[] invoices, Func<T, FakturyOnline> nowa)
        {
            int added = 0;
            foreach (var f in (invoices ?? new T[0]).Select(nowa))
            {
                if (f != null && !Exists(f.Id_mob))
                {
                    Save(f);
                    added++;
                }
            }
            return added;
        }

        /// <summary>Stores the header and then its lines in one transaction.</summary>
        protected void Save(FakturyOnline f)
        {
            using (var tran = context.DbSession.BeginTransaction())
            {
                context.DbSession.Save(f);
                foreach (var p in f.PozycjeVatOnline)
                {
                    p.FakturyOnline = f;
                    context.DbSession.Save(p);
                }
                tran.Commit();
            }
        }

        protected static decimal? Kwota(string v)
        {
            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }
            return decimal.Parse(v.Trim().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        protected static DateTime? Data(string v)
        {
            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }
            return DateTime.Parse(v.Trim(), CultureInfo.InvariantCulture);
        }

        protected static T? Enum<T>(string v) where T : struct
        {
            if (int.TryParse(v, out int i) && System.Enum.IsDefined(typeof(T), i))
            {
                return (T)System.Enum.ToObject(typeof(T), i);
            }
            return null;
        }

        /// <summary>"23", "23%", "23.00" give 23 %; "zw" exempt; "np" not subject; "oo" reverse charge.</summary>
        protected static StawkaVatSymbol? Stawka(string v)
        {
            if (string.IsNullOrWhiteSpace(v))
            {
                return null;
            }
            string s = v.Replace("%", "").Replace(" ", "").ToLower();
            if (decimal.TryParse(s.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
            {
                switch ((int)d)
                {
                    case 23: return StawkaVatSymbol.A;
                    case 8: return StawkaVatSymbol.B;
                    case 5: return StawkaVatSymbol.C;
                    case 0: return StawkaVatSymbol.D;
                }
                throw new Exception("Nieznana stawka VAT [" + v + "]");
            }
            switch (s)
            {
                case "zw": return StawkaVatSymbol.G;
                case "np": return StawkaVatSymbol.O;
                case "oo": return StawkaVatSymbol.N;
            }
            throw new Exception("Nieznana stawka VAT [" + v + "]");
        }

        protected static decimal? Roznica(string nowa, string stara)
        {
            return (Kwota(nowa) ?? 0m) - (Kwota(stara) ?? 0m);
        }
    }
}
