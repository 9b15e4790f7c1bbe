using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aml.Items;
using Common.Enums;

namespace Aml
{
    /// <summary>
    /// Słowniki AML (typy podmiotów, dokumenty tożsamości, kraje, rodzaje transakcji) i zestawy
    /// pytań testów wiedzy, czytane z plików XML z katalogu AmlRepository obok programu.
    /// </summary>
    public static class RepositoryHelper
    {
        public static string REPOSITORY_DIR { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmlRepository");

        /// <summary>
        /// Pozycje słownika: &lt;Pozycja Kod="..." Wartosc="..."/&gt;.
        /// </summary>
        public static List<RepositoryItems> LoadRepository(string fileName)
        {
            XDocument doc = XDocument.Load(GetPath(fileName));
            return doc.Root.Elements("Pozycja")
                .Select(x => new RepositoryItems
                {
                    Kod = (string)x.Attribute("Kod") ?? string.Empty,
                    Wartosc = (string)x.Attribute("Wartosc") ?? string.Empty
                })
                .ToList();
        }

        /// <summary>
        /// Pytania zestawu danego typu: &lt;Pytanie&gt; z &lt;Tresc&gt; i do pięciu &lt;Odpowiedz&gt;.
        /// </summary>
        public static List<PytanieItem> LoadPytania(RepositoryType typ)
        {
            string fileName = typ == RepositoryType.RODO ? "PytaniaRodo.xml" : "PytaniaGiif.xml";
            XDocument doc = XDocument.Load(GetPath(fileName));
            var result = new List<PytanieItem>();
            foreach (var p in doc.Root.Elements("Pytanie"))
            {
                var odp = p.Elements("Odpowiedz").Select(x => x.Value.Trim()).ToList();
                while (odp.Count < 5)
                    odp.Add(string.Empty);
                result.Add(new PytanieItem(((string)p.Element("Tresc") ?? string.Empty).Trim(), odp[0], odp[1], odp[2], odp[3], odp[4]));
            }
            return result;
        }

        private static string GetPath(string fileName)
        {
            string path = Path.Combine(REPOSITORY_DIR, fileName);
            if (!File.Exists(path))
                throw new FileNotFoundException("Brak pliku repozytorium AML: " + path, path);
            return path;
        }
    }
}
