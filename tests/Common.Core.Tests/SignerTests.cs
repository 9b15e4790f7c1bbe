/*
 * Tests Signer.SelectCert against self-signed certificates placed in the current user's Mono
 * certificate store. WybierzWOknie plays the user: a WinForms timer ticks while SelectCert's
 * picker window runs, records the listed names, selects one and clicks OK or Cancel. TestSigner
 * exposes the certificate the signer kept. The tests check that an expired certificate is not
 * listed and that Cancel and a certificate without a private key both fail with nothing chosen.
 * Each test removes its certificates in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Common.Core.Sign;
using Xunit;
using MonoCert = Mono.Security.X509.X509Certificate;

namespace Common.Core.Tests
{
    public class SignerTests
    {
        class TestSigner : Signer
        {
            /// <summary>
            /// Exposes the protected cert field so assertions can read what SelectCert chose; the
            /// tests expect null when the choice fails.
            /// </summary>
            public X509Certificate2 Wybrany => this.cert;
        }

        /// <summary>A self-signed certificate put in the current user's store (Mono's files under ~/.config/.mono).</summary>
        static MonoCert DodajCertyfikat(string cn, DateTime od, DateTime @do, bool zKluczem)
        {
            // Mono's X509Certificate2 (BoringSSL) refuses a private key one of whose parts is padded
            // with a leading zero byte (about one key in 100): such a key is made again.
            RSACryptoServiceProvider rsa;
            RSAParameters k;
            // Repeats until none of D, DP, DQ or InverseQ starts with a zero byte, making a new
            // 2048-bit key on each try.
            do
            {
                rsa = new RSACryptoServiceProvider(2048);
                k = rsa.ExportParameters(true);
            }
            while (new[] { k.D, k.DP, k.DQ, k.InverseQ }.Any(b => b[0] == 0));
            var builder = new Mono.Security.X509.X509CertificateBuilder(3)
            {
                SerialNumber = Guid.NewGuid().ToByteArray(),
                IssuerName = "CN=" + cn,
                SubjectName = "CN=" + cn,
                NotBefore = od,
                NotAfter = @do,
                SubjectPublicKey = rsa
            };
            // The certificate is signed with its own key and has the same issuer and subject, so
            // it is self-signed.
            var cert = new MonoCert(builder.Sign(rsa));
            // The private key is attached before import only with zKluczem; otherwise the store
            // gets the certificate alone, which SelectCertOdrzucaCertyfikatBezKlucza relies on.
            if (zKluczem)
            {
                cert.RSA = rsa;
            }
            Mono.Security.X509.X509StoreManager.CurrentUser.Personal.Import(cert);
            return cert;
        }

        static void Usun(MonoCert cert)
        {
            Mono.Security.X509.X509StoreManager.CurrentUser.Personal.Remove(cert);
            // The key container is named by the certificate hash in hex with the dashes from
            // BitConverter.ToString removed, e.g. bytes 0xAB 0x01 give AB01; opening it with
            // PersistKeyInCsp off and calling Clear deletes the stored key.
            var klucz = new CspParameters { KeyContainerName = BitConverter.ToString(cert.Hash).Replace("-", "") };
            new RSACryptoServiceProvider(klucz) { PersistKeyInCsp = false }.Clear();
        }

        /// <summary>Acts as the user: when the picker opens, notes what it lists and confirms the certificate named cn.</summary>
        static (bool wynik, List<string> lista) WybierzWOknie(Signer signer, string cn, bool anuluj = false)
        {
            // Filled from the timer while SelectCert is still running, so it is complete when the
            // tuple is returned.
            var lista = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                // SelectCert blocks in the modal picker, whose message loop still delivers this
                // timer's ticks; each tick polls every 200 ms until a form is open, then stops the
                // timer so the window is handled once.
                timer.Tick += (s, e) =>
                {
                    Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (okno == null)
                    {
                        return;
                    }
                    timer.Stop();
                    // Single throws unless the window has exactly one ListView; an item is
                    // selected only if its text equals cn, so every other item is deselected.
                    ListView lv = okno.Controls.OfType<ListView>().Single();
                    foreach (ListViewItem item in lv.Items)
                    {
                        lista.Add(item.Text);
                        item.Selected = item.Text == cn;
                    }
                    ((IButtonControl)(anuluj ? okno.CancelButton : okno.AcceptButton)).PerformClick();
                };
                timer.Start();
                return (signer.SelectCert(), lista);
            }
        }

        [Fact]
        public void SelectCertWybieraWaznyCertyfikatZKluczemPrywatnym()
        {
            // The store is the user's, shared with test runs at the same time: the names are this run's own.
            string cn = "Meltalix test wazny " + Guid.NewGuid().ToString("N");
            var wazny = DodajCertyfikat(cn, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(30), true);
            // Expired a day ago, so the picker must leave it out of the list checked below.
            var wygasly = DodajCertyfikat("Meltalix test wygasly", DateTime.Now.AddDays(-30), DateTime.Now.AddDays(-1), true);
            try
            {
                var signer = new TestSigner();
                var (wynik, lista) = WybierzWOknie(signer, cn);

                Assert.True(wynik, signer.Error);
                Assert.Contains(cn, lista);
                Assert.DoesNotContain("Meltalix test wygasly", lista);
                Assert.Equal("CN=" + cn, signer.Wybrany.Subject);
                Assert.True(signer.Wybrany.HasPrivateKey);
            }
            finally
            {
                Usun(wazny);
                Usun(wygasly);
            }
        }

        [Fact]
        public void SelectCertAnulowanyNieZwracaSukcesu()
        {
            string cn = "Meltalix test anulowany " + Guid.NewGuid().ToString("N");
            var wazny = DodajCertyfikat(cn, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(30), true);
            try
            {
                var signer = new TestSigner();
                var (wynik, _) = WybierzWOknie(signer, cn, true);

                Assert.False(wynik);
                Assert.Null(signer.Wybrany);
            }
            finally
            {
                Usun(wazny);
            }
        }

        [Fact]
        public void SelectCertOdrzucaCertyfikatBezKlucza()
        {
            var bezKlucza = DodajCertyfikat("Meltalix test bez klucza", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(30), false);
            try
            {
                var signer = new TestSigner();
                var (wynik, _) = WybierzWOknie(signer, "Meltalix test bez klucza");

                Assert.False(wynik);
                Assert.Null(signer.Wybrany);
                Assert.Equal("Ten certyfikat nie ma prywatnego klucza", signer.Error);
            }
            finally
            {
                Usun(bezKlucza);
            }
        }
    }
}
