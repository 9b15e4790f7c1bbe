/*
 * Keeps the AML transactions and the dictionary of transaction kinds, and writes chosen
 * transactions to an XML file. Init must come first, because LoadSource reads through the stored
 * context's DbSession and then loads Rodzaje from Rodzaje.xml through RepositoryHelper, which
 * throws when that file is absent. SaveTransakcjaToXML works only from its arguments and uses
 * PodmiotXml and OsobaXml to build the nested party and person elements.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aml.Items;
using Meltalix.Business;
using Meltalix.DB.Model;

namespace Aml.Controllers
{
    /// <summary>
    /// Rejestr transakcji AML: lista z bazy, słownik rodzajów transakcji i zapis zablokowanych
    /// transakcji do pliku XML.
    /// </summary>
    public class TransakcjeController
    {
        /// <summary>
        /// Set by Init; calling LoadSource before Init throws a NullReferenceException on
        /// context.DbSession.
        /// </summary>
        private ContextApp context;

        /// <summary>
        /// Empty until LoadSource runs, then replaced as a whole on each load.
        /// </summary>
        public List<Transakcja> Transakcje { get; private set; } = new List<Transakcja>();

        public List<RepositoryItems> Rodzaje { get; private set; } = new List<RepositoryItems>();

        public void Init(ContextApp context)
        {
            this.context = context;
        }

        public void LoadSource()
        {
            // Reads the whole table at once, with the oldest DataUtworzenia first.
            Transakcje = context.DbSession.Query<Transakcja>()
                .OrderBy(x => x.DataUtworzenia)
                .ToList();
            // The dictionary is read after the query, so a missing Rodzaje.xml throws only after
            // Transakcje has already been replaced, and Rodzaje keeps its previous value.
            Rodzaje = RepositoryHelper.LoadRepository("Rodzaje.xml");
        }

        /// <summary>
        /// Zapisuje transakcje do jednego pliku Transakcje_rrrrMMdd_HHmmss.xml w podanym katalogu
        /// i zwraca jego ścieżkę.
        /// </summary>
        public string SaveTransakcjaToXML(List<Transakcja> transakcje, string folder)
        {
            // The root holds the creation time and the count. An empty list still gives a file
            // with Liczba 0 and no children, and a null list throws at transakcje.Count.
            var root = new XElement("Transakcje",
                new XAttribute("DataUtworzenia", DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss")),
                new XAttribute("Liczba", transakcje.Count));

            foreach (var t in transakcje)
            {
                // A null value gives an empty element, because XElement with null content has no
                // text. A missing DataRealizacji therefore becomes an empty DataRealizacji
                // element. Amounts use the invariant culture with two decimals, so 1234.5 is
                // written as 1234.50 under any system locale. The Waluta attribute falls back to
                // empty when its unit is null.
                root.Add(new XElement("Transakcja",
                    new XElement("Numer", t.Numer),
                    new XElement("NrEwidencyjny", t.NrEwidencyjny),
                    new XElement("NrJednostki", t.NrJednostki),
                    new XElement("Status", t.Status),
                    new XElement("DataRealizacji", t.DataRealizacji?.ToString("yyyy-MM-dd")),
                    new XElement("MiejsceRealizacji", t.MiejsceRealizacji),
                    new XElement("Rodzaj", t.Rodzaj),
                    new XElement("Typ", t.Typ),
                    new XElement("KwotaTransakcji", t.KwotaTransakcji.ToString("0.00", CultureInfo.InvariantCulture), new XAttribute("Waluta", t.Jednostka ?? string.Empty)),
                    new XElement("KwotaWaluta", t.KwotaWaluta.ToString("0.00", CultureInfo.InvariantCulture), new XAttribute("Waluta", t.JednostkaWaluta ?? string.Empty)),
                    new XElement("Rachunek1", t.Rachunek1),
                    new XElement("Rachunek2", t.Rachunek2),
                    new XElement("Tytul", t.Tytul),
                    new XElement("Uwagi", t.Uwagi),
                    PodmiotXml("Zleceniodawca", t.Zleceniodawca),
                    PodmiotXml("Beneficjent", t.Beneficjent),
                    OsobaXml(t.OsobaUpowazniona)));
            }

            // The name reads DateTime.Now separately from the root's DataUtworzenia attribute, so
            // the two stamps can differ by a second.
            string path = Path.Combine(folder, "Transakcje_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml");
            // The folder must already exist. Save creates or replaces the file and writes it as
            // UTF-8 with the declaration.
            new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(path);
            return path;
        }

        /// <summary>
        /// A null party still yields an empty element with the given name, so every Transakcja
        /// always carries both Zleceniodawca and Beneficjent.
        /// </summary>
        private static XElement PodmiotXml(string name, Kontrahenci k)
        {
            if (k == null)
                return new XElement(name);

            // TypPodmiotu here is taken from TypPodmiotuAml, not from the TypPodmiotu field that
            // PodmiotyController filters on.
            return new XElement(name,
                new XElement("TypPodmiotu", k.TypPodmiotuAml),
                new XElement("Nazwa", k.Nazwa),
                new XElement("NIP", k.NIP),
                new XElement("Regon", k.Regon),
                new XElement("Krs", k.Krs),
                new XElement("Ulica", k.Ulica),
                new XElement("NrDomu", k.NrDomu),
                new XElement("NrLokalu", k.NrLokalu),
                new XElement("KodPocztowy", k.KodPocztowy),
                new XElement("Miejscowosc", k.Miejscowosc),
                new XElement("Kraj", k.Kraj));
        }

        private static XElement OsobaXml(OsobaUpowaznionaAml o)
        {
            // A null person gives an empty OsobaUpowazniona element, which keeps the element
            // present in every transaction.
            if (o == null)
                return new XElement("OsobaUpowazniona");

            return new XElement("OsobaUpowazniona",
                new XElement("Imie", o.Imie),
                new XElement("DrugieImie", o.DrugieImie),
                new XElement("Nazwisko", o.Nazwisko),
                new XElement("Obywatelstwo", o.Obywatelstwo),
                new XElement("Pesel", o.Pesel),
                new XElement("RodzDokumentuTozs", o.RodzDokumentuTozs),
                new XElement("NumerDokumentuTozs", o.NumerDokumentuTozs));
        }
    }
}
