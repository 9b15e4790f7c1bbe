// Stand-in for the Optima host program's configuration service (Optima.Common.Logic.Services):
// the company's pick-lists, read from the context it is bound to.
using System.Collections.Generic;

namespace Optima.Common.Logic.Services
{
    public class ConfigService
    {
        private readonly OptimaContext context;

        public ConfigService(OptimaContext context)
        {
            this.context = context;
        }

        public IDictionary<int, string> KolumnyKPZakup => context.Slowniki.KolumnyKPZakup;
        public IDictionary<int, string> KolumnyKPSprzedaz => context.Slowniki.KolumnyKPSprzedaz;
        public IDictionary<int, string> OdliczeniaVAT => context.Slowniki.OdliczeniaVAT;
        public IDictionary<int, string> RodzajeZakupu => context.Slowniki.RodzajeZakupu;
        public IDictionary<int, string> RodzajeSprzedazy => context.Slowniki.RodzajeSprzedazy;
        public IDictionary<int, string> StatusyDostawcy => context.Slowniki.StatusyDostawcy;
        public IDictionary<int, string> StatusyOdbiorcy => context.Slowniki.StatusyOdbiorcy;
    }
}
