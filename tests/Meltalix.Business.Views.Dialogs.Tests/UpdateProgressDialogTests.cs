using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Meltalix.Business.Views.Dialogs.Tests
{
    public class UpdateProgressDialogTests
    {
        [Fact]
        public void UpdateProgressDialog_PobieraPlikAktualizacjiZAdresu()
        {
            var update = new byte[400000];
            new Random(16).NextBytes(update);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string asked = null;
            var server = new Thread(() =>
            {
                var ctx = listener.GetContext();
                asked = ctx.Request.Url.PathAndQuery;
                ctx.Response.ContentType = "application/octet-stream";
                ctx.Response.ContentLength64 = update.Length;
                for (int i = 0; i < update.Length; i += 50000)
                {
                    ctx.Response.OutputStream.Write(update, i, Math.Min(50000, update.Length - i));
                    ctx.Response.OutputStream.Flush();
                }
                ctx.Response.Close();
            }) { IsBackground = true };
            server.Start();
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-update-tests-" + Guid.NewGuid().ToString("N"));

            DialogResult result = DialogResult.None;
            string pobrano = null;
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    using (var dlg = new UpdateProgressDialog("http://127.0.0.1:" + port + "/app_update/MeltalixUpdate.exe"))
                    {
                        result = dlg.ShowDialog();
                        pobrano = dlg.Controls.OfType<LabelControl>().Single(l => l.Name == "downloadSizeLab").Text;
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000));
            listener.Close();

            Assert.Null(error);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("/app_update/MeltalixUpdate.exe", asked);
            Assert.Equal(update, File.ReadAllBytes(Path.Combine(ContextApp.PROGRAM_DATA_DIR, "Update", "MeltalixUpdate.exe")));
            Assert.EndsWith(" bajtów z 400000", pobrano); // postęp podany z rozmiarem pliku
        }
    }
}
