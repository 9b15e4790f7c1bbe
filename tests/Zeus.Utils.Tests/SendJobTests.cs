using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zeus.Logic;
using Zeus.Utils.UI;
using Zeus.Utils.Workers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zeus.Utils.Tests
{
    /// <summary>
    /// The scheduled job opens the program's database in a context of its own; it runs with a
    /// fixture of its own.
    /// </summary>
    [CollectionDefinition("ZeusJob")]
    public class ZeusJobCollection : ICollectionFixture<ZeusFixture>
    {
    }

    [Collection("ZeusJob")]
    public class SendJobTests
    {
        private readonly ZeusFixture fx;

        public SendJobTests(ZeusFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// SendJob scheduled through AppLoader.AddJob runs at its time in a context of its own and
        /// sends the due set, acting for the program user who scheduled it; the open program saves after it.
        /// </summary>
        [Fact]
        public void SendJobWysylaOZadanymCzasie()
        {
            var t = new ZeusJobsTests(fx);
            var eta = t.DodajPlatnika("6462933516", "ETA");
            var kp = t.DodajKlienta(eta, "6462933516", "", "");
            File.WriteAllText(Path.Combine(fx.KeduDir, "eta.xml"), ZeusJobsTests.Kedu(("6462933516", "ETA SC", "0")));
            var import = new ImportKeduWorker { ImportOptions = new ImportKeduOptions() };
            import.Init(fx.Context);
            import.DoWork(null);
            var s = fx.Context.DbSession;
            var pk = s.Query<PlikKedu>().Single(x => x.Klient.ID == kp.ID);
            using (var tx = s.BeginTransaction())
            {
                pk.KeduStatus = KeduStatusDb.KeduStatusBelongToSend;
                pk.TerminRozpoczeciaWysylki = DateTime.Now;
                s.Update(pk);
                tx.Commit();
            }

            // An operator's login to Optima since the program's login (the FK login's statics) changes nothing.
            Meltalix.Business.ContextApp.LastLoginUser = "ADMIN";
            var termin = DateTime.Now.AddSeconds(3);
            Meltalix.Business.AppLoader.AddJob<Zeus.Utils.Jobs.SendJob>(termin, fx.Context.LoginUser.Name);
            var pc = new PlatnikClass(s);
            for (int i = 0; i < 120 && !pc.IsZestawSend(pk.ZestawPlatnikId.Value); i++)
                Thread.Sleep(500);

            var wyslany = pc.GetZestawById(pk.ZestawPlatnikId.Value);
            pc.Session.Refresh(wyslany);
            Assert.Equal("W", wyslany.Statuspt);
            Assert.True(wyslany.DataWys >= termin.AddSeconds(-1));
            for (int i = 0; i < 60 && PlatnikFunctions.IsPlatnikRun(); i++)
                Thread.Sleep(500);
            // the ZeUS configuration page's "Zapisz" in the open program
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.KeduFolder, fx.KeduDir, s);
            UserConfigWrapper.SaveConfigValue(UserConfigKey.ZeusBazaBiura, fx.Context.LoginUser, "BIURO");
            s.Refresh(pk);
            Assert.Equal(KeduStatusDb.Wyslany, pk.KeduStatus);
        }
    }
}
