using Meltalix.DB.Model;
using System;
using System.IO;

namespace Meltalix.Business.Wrappers
{
    /// <summary>
    /// Katalogi dokumentów klienta w jego folderze (Kontrahenci.FolderPath): Zakupy, Sprzedaz
    /// i Wyciagi, każdy ze swoimi podkatalogami (ClientPathGenerator).
    /// </summary>
    public class ClientMainPathGenerator : IDisposable
    {
        public ClientPathGenerator ZakupPath { get; private set; }
        public ClientPathGenerator SprzedazPath { get; private set; }
        public ClientPathGenerator WyciagPath { get; private set; }

        public ClientMainPathGenerator(Kontrahenci kontrahent)
        {
            ZakupPath = new ClientPathGenerator(kontrahent, Path.Combine(kontrahent.FolderPath, "Zakupy"), false);
            SprzedazPath = new ClientPathGenerator(kontrahent, Path.Combine(kontrahent.FolderPath, "Sprzedaz"), true);
            WyciagPath = new ClientPathGenerator(kontrahent, Path.Combine(kontrahent.FolderPath, "Wyciagi"), false);
        }

        public void Dispose()
        {
            ZakupPath = null;
            SprzedazPath = null;
            WyciagPath = null;
        }
    }
}
