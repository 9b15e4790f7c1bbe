using Meltalix.DB.Model;
using System;
using System.IO;

namespace Meltalix.Business.Wrappers
{
    /// <summary>
    /// Katalogi dokumentów klienta, które zakłada kartoteka klienta (KontrahenciObject): zakupy w
    /// samym folderze klienta (Kontrahenci.FolderPath), sprzedaż w Sale, wyciągi w Wyciag, każdy
    /// ze swoimi podkatalogami (ClientPathGenerator).
    /// </summary>
    public class ClientMainPathGenerator : IDisposable
    {
        public ClientPathGenerator ZakupPath { get; private set; }
        public ClientPathGenerator SprzedazPath { get; private set; }
        public ClientPathGenerator WyciagPath { get; private set; }

        public ClientMainPathGenerator(Kontrahenci kontrahent)
        {
            ZakupPath = new ClientPathGenerator(kontrahent, kontrahent.FolderPath, false);
            SprzedazPath = new ClientPathGenerator(kontrahent, Path.Combine(kontrahent.FolderPath, "Sale"), true);
            WyciagPath = new ClientPathGenerator(kontrahent, Path.Combine(kontrahent.FolderPath, "Wyciag"), false);
        }

        public void Dispose()
        {
            ZakupPath = null;
            SprzedazPath = null;
            WyciagPath = null;
        }
    }
}
