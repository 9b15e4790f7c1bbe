/*
 * Builds one sales invoice per customer flagged for automatic invoicing and passes each one to the
 * FK program's invoice creator. DoWork loads those customers and fixes the first day of the
 * billing month. It then calls AddOneInvoice for each customer and turns any exception into a
 * progress message, so the loop goes on. AddOneInvoice collects lines from the customer's payment
 * records, the FK invoice counts, the previous month's HR statistics and logged extra services,
 * each gated by the price-list config read in the constructor. DoWork must run first, because it
 * sets param, statsFk and start, which the private methods read.
 */
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using Faktobot.Logic.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using System;
using System.Linq;

namespace Faktobot.Logic
{
    public class FaktobotAutoWorker
    {
        private FaktobotAutoWorkerParams param;
        private readonly IContextApp contextApp;
        private DateTime start;
        /// <summary>
        /// Parsed once per instance from the FaktobotConfig JSON value. Each item's Select turns
        /// one line type on, and its KodTowarUsluga names the goods or service on that line.
        /// </summary>
        private readonly CennikAutoFakturyConfig cennikConf;

        private IStatsFk statsFk;

        public FaktobotAutoWorker(IContextApp contextApp)
        {
            this.contextApp=contextApp;
            string configVal = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.FaktobotConfig, contextApp.DbSession, null);
            // A missing or empty config value gives a default config, where every Select and
            // UslugiDodatkowe are false, so none of the config-gated lines can be added.
            cennikConf = !string.IsNullOrEmpty(configVal) ? Serialization.JsonStringToObject<CennikAutoFakturyConfig>(configVal) : new CennikAutoFakturyConfig();
        }

        public void DoWork(IProgress<ProgressItem> progress, object obj, ILoggerDialog pd)
        {
            // obj must be a FaktobotAutoWorkerParams; any other type throws here, before any
            // customer is processed.
            param=(FaktobotAutoWorkerParams)obj;
            statsFk=StatsMain.InitStats(param.Program);

            var klienciAkronimy = contextApp.DbSession.Query<Kontrahenci>().Where(x => x.WystawiajFakturyAuto==true).ToList();
            pd.SetMaxValue(klienciAkronimy.Count);

            // The base fee and the extra services are matched to this month, while the HR fee, the
            // HR statistics and optionally the invoice count use the month before.
            start=param.OkresFvat.FirstMonthDay();

            for(int i = 0; i < klienciAkronimy.Count; i++)
            {
                try
                {
                    AddOneInvoice(klienciAkronimy[i], progress, i);
                }
                catch(Exception ex)
                {
                    // The failed customer still reports Value i+1, so progress keeps its 1-based
                    // position.
                    progress.Report(new ProgressItem() { Label="Błąd: "+ex.Message, Value=i+1 });
                }
            }
        }

        private void AddOneInvoice(Kontrahenci k, IProgress<ProgressItem> progress, int i)
        {
            if(string.IsNullOrEmpty(k.FaktobotKntAkronim))
            {
                progress.Report(new ProgressItem() { Label="Brak przypisanego akronimu dla klienta "+k.OptimaLogin, Value=i+1 });
                return;
            }

            // The customer's acronym must match a contractor already in the FK program's list, and
            // that contractor becomes the invoice counterparty.
            if(!param.Program.KontrahenciList.Any(x => x.Akronim==k.FaktobotKntAkronim))
            {
                progress.Report(new ProgressItem() { Label="Brak klienta z akronimem : "+k.FaktobotKntAkronim, Value=i+1 });
                return;
            }

            // Reloads k from the session before its payment and activity collections are read
            // below.
            contextApp.DbSession.Refresh(k);
            var item = new RejestrVatItem
            {
                DataOperacji=param.DataWystawienia,
                Termin=param.TerminPlatnosci,
                DefDokumentu=new Meltalix.Data.Items.DefDokumentuFk { Symbol=k.DefDokumentuAutoFaktury },
                Kontrahent=param.Program.KontrahenciList.FirstOrDefault(x => x.Akronim==k.FaktobotKntAkronim),
                FormaPlatnosci=param.FormaPlatnosci
            };

            PlatnosciKnt p = GetPlatnoscMies(k);
            // A base line is added only when a Biuro payment covers start, its Kwota is positive
            // and Podstawowa is selected; that line always has Ilosc 1.
            if(p!=null&&p.Kwota>0&&cennikConf.Podstawowa.Select)
            {
                item.Pozycje.Add(new PozycjaRejestruItem()
                {
                    Netto=p.Kwota,
                    Ilosc=1,
                    NazwaTowaruUslugi=cennikConf.Podstawowa.KodTowarUsluga
                });
            }

            // Runs even when p is null, in which case the method returns without adding anything.
            PoliczFvatPonadLimit(item, k, p);

            PlatnosciKnt pKad = GetPlatnoscKadry(k);
            if(pKad!=null)
            {
                string bazaDanych = param.Program.GetDatabaseName(k.OptimaLogin);
                if(!string.IsNullOrEmpty(bazaDanych))
                {
                    var pracUmowy = statsFk.GetKadryStat(bazaDanych, start.AddMonths(-1));
                    if(pracUmowy is not null)
                    {
                        // The product is above zero only when both the count and the rate are
                        // nonzero with the same sign, so 0 employees at any rate gives no line.
                        if(Convert.ToDecimal(pracUmowy.IloscPracownikow)*pKad.KwotaEtat>0&&cennikConf.ZaEtaty.Select)
                        {
                            item.Pozycje.Add(new PozycjaRejestruItem()
                            {
                                Netto=pKad.KwotaEtat,
                                Ilosc=pracUmowy.IloscPracownikow,
                                NazwaTowaruUslugi=cennikConf.ZaEtaty.KodTowarUsluga
                            });
                        }

                        if(Convert.ToDecimal(pracUmowy.IloscUmow)*pKad.KwotaZlecenie>0&&cennikConf.ZaUmowyZleceniaDzielo.Select)
                        {
                            item.Pozycje.Add(new PozycjaRejestruItem()
                            {
                                Netto=pKad.KwotaZlecenie,
                                Ilosc=pracUmowy.IloscUmow,
                                NazwaTowaruUslugi=cennikConf.ZaUmowyZleceniaDzielo.KodTowarUsluga
                            });
                        }

                        if(Convert.ToDecimal(pracUmowy.Wlasciciele)*pKad.Kwota>0&&cennikConf.ZaZusPrzedsiebiorcy.Select)
                        {
                            item.Pozycje.Add(new PozycjaRejestruItem()
                            {
                                Netto=pKad.Kwota,
                                Ilosc=pracUmowy.Wlasciciele,
                                NazwaTowaruUslugi=cennikConf.ZaZusPrzedsiebiorcy.KodTowarUsluga
                            });
                        }
                    }
                }
            }

            if(cennikConf.UslugiDodatkowe)
            {
                DodajCzynnosciDodatkowe(item, k, start);
            }

            // This is checked after every source has had its chance to add lines.
            if(item.Pozycje.Count==0)
            {
                progress.Report(new ProgressItem() { Label="Brak pozycji do dodania na fakturze u klienta : "+k.OptimaLogin, Value=i+1 });
                return;
            }

            // A duplicate is detected by issue date, NIP and total net, so rerunning with the same
            // inputs reports the invoice and skips it.
            if(param.Program.FakturaSprzExist(param.DataWystawienia, k.NIP, item.NettoRazem))
            {
                progress.Report(new ProgressItem() { Label=$"Faktura wystawiona dla klienta: {k.OptimaLogin}, z datą {param.DataWystawienia:dd-MM-yyyy} istnieje z programie FK", Value=i+1 });
                return;
            }

            var creator = MainFakturyCreator.Init(param.Program);
            creator.Create(item);

            progress.Report(new ProgressItem() { Label=$"Dodano fakture: {creator.ReturnObject} dla klienta {k.OptimaLogin}", Value=i+1 });

        }



        /// <summary>
        /// If several Biuro entries cover start, the first one in collection order wins; if none
        /// covers it, the result is null.
        /// </summary>
        private PlatnosciKnt GetPlatnoscMies(Kontrahenci k)
        {
            return k.PlatnosciKnt.FirstOrDefault(x => x.DataOd<=start && x.DataDo>=start && x.PlatnoscKntTyp==PlatnoscKntTyp.Biuro);
        }

        /// <summary>
        /// For a billing month M, the Kardy entry must cover day one of month M-1.
        /// </summary>
        private PlatnosciKnt GetPlatnoscKadry(Kontrahenci k)
        {
            DateTime dt = start.AddMonths(-1);
            return k.PlatnosciKnt.FirstOrDefault(x => x.DataOd<=dt && x.DataDo>=dt && x.PlatnoscKntTyp==PlatnoscKntTyp.Kardy);
        }

        private void PoliczFvatPonadLimit(RejestrVatItem item, Kontrahenci k, PlatnosciKnt p)
        {
            if(p==null||p.LimitFaktur<=0||p.KwotaFvatPonadLimit<=0)
            {
                return;
            }

            // The PoprzedniegoMca setting counts invoices from the month before the billing month;
            // any other value counts the billing month itself.
            DateTime start2 = k.FaktobotZliczajFakturyZ==FaktobotZliczajFakturyZ.PoprzedniegoMca ? start.AddMonths(-1) : start;

            int iloscFvat = param.Program.GetIloscDokByOkres(TypRejestru.Sprzedaz, start2);
            if(k.FaktobotLiczSprzedaz)
            {
                // When FaktobotLiczSprzedaz is set, the SprzedazAll count is added on top of the
                // Sprzedaz count.
                iloscFvat+=param.Program.GetIloscDokByOkres(TypRejestru.SprzedazAll, start2);
            }

            // The charge applies only above the limit, but it covers every invoice, not just the
            // excess: 25 invoices with a limit of 20 at 2.00 gives a line with Netto 2.00 and Ilosc
            // 25.
            if(iloscFvat<=p.LimitFaktur)
            {
                return;
            }

            // dopl is only tested for being positive; the line itself carries the rate as Netto
            // and the count as Ilosc.
            var dopl = (decimal)iloscFvat*p.KwotaFvatPonadLimit;
            if(dopl>0)
            {
                item.Pozycje.Add(new PozycjaRejestruItem
                {
                    Netto=p.KwotaFvatPonadLimit,
                    Ilosc=iloscFvat,
                    NazwaTowaruUslugi=cennikConf.FakturyPonadLimit.KodTowarUsluga
                });
            }
        }

        /// <summary>
        /// The start parameter hides the field of the same name; DoWork's path passes the field's
        /// value.
        /// </summary>
        private void DodajCzynnosciDodatkowe(RejestrVatItem item, Kontrahenci k, DateTime start)
        {
            // The period is matched on year and month through the "yyyyMM" text, and entries whose
            // price list has no CennikFkId are dropped.
            var czynnosci = k.RejestrCzynnosciKnt.Where(a => a.Okres.ToString("yyyyMM")==start.ToString("yyyyMM")&&a.Cennik.CennikFkId is not null).ToList();
            if(czynnosci.Count==0)
            {
                return;
            }
            var grouped = czynnosci.GroupBy(a => a.Cennik);
            foreach(var grp in grouped)
            {
                // When JednMiary is 0, the count of entries is used; otherwise the CzasTrwania
                // values are summed and divided by 60 with integer division, so 150 gives 2 and
                // any total under 60 gives 0.
                int ilosc = grp.Key.JednMiary==0 ? grp.Count() : grp.Sum(x => x.CzasTrwania)/60;
                item.Pozycje.Add(new PozycjaRejestruItem { Netto=grp.Key.Wartosc, Ilosc=ilosc, NazwaTowaruUslugi=grp.Key.CennikFkKod });
            }
        }
    }
}
