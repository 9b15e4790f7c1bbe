/*
 * Runs a client's staff-data exchange with a remote SOAP service. Each action has the (progress,
 * parameter) shape, so a progress window can run it. Sending actions push the selected employees
 * or their contracts item by item. Downloading actions pass absences and work time to the
 * accounting program through kadry. Reports are printed to PDF and uploaded, and the client's
 * documents are stored on disk and as PlikiKontrahenta rows. Actions report Start with their item
 * count and one Krok per item. A failed item is reported through Blad without stopping the loop,
 * and Koniec closes the run.
 */
using Common.Core.Items;
using Common.Enums;
using Common.FK.Core;
using Common.Kadry.Items;
using Common.Kadry.Options;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Common.Kadry.View.Implementations
{
    /// <summary>
    /// Wymiana danych kadrowych klienta z platformą (usługa SOAP produktu, adres z ustawień):
    /// pracownicy i umowy zlecenia wysyłane z programu FK, nieobecności i czas pracy zleceniobiorców
    /// pobierane do programu FK, raporty wysyłane, dokumenty od klienta pobierane do jego folderu.
    /// Każda akcja ma postać (postęp, parametr) okna postępu z dziennikiem.
    /// </summary>
    public class KadrySender
    {
        /// <summary>
        /// Used both for dates sent to the service and for parsing the dates it returns.
        /// </summary>
        private const string DATE_FORMAT = "yyyy-MM-dd";

        private readonly IKadryFk kadry;
        private readonly ContextApp context;
        private readonly Kontrahenci klient;

        /// <summary>
        /// kadry receives downloaded data on the accounting program side. context gives the
        /// database session and the logged-in user. klient's NIP goes with each call except in
        /// DownloadFiles.
        /// </summary>
        public KadrySender(IKadryFk kadry, ContextApp context, Kontrahenci klient)
        {
            this.kadry = kadry;
            this.context = context;
            this.klient = klient;
        }

        public void SendPracownicy(IProgress<ProgressItem> progress, object p)
        {
            // p must be a KadryOptions. Any other object throws InvalidCastException before
            // progress is reported.
            var prac = ((KadryOptions)p).SelectedPrac;
            Start(progress, prac.Count);
            // One SOAP client serves the whole loop and is disposed after it. GetSessionKey() is
            // called again for each request.
            using (var soap = new SOAPMeltalix())
            {
                for (int i = 0; i < prac.Count; i++)
                {
                    var x = prac[i];
                    // Krok gets the zero-based index. With 3 employees, Start sets the maximum to
                    // 3 and the steps report 0, 1 and 2.
                    Krok(progress, i, "Wysyłanie pracownika " + x.ImieNazwisko);
                    try
                    {
                        string time;
                        // Missing dates are sent as empty strings. Leave values use invariant
                        // culture, so 2.5 is sent as "2.5" whatever the user's locale. The
                        // returned time is not used.
                        soap.Service.hrEmployeeInsertOrUpdate(soap.GetSessionKey(), ContextApp.API_KEY, x.Akronim, x.Imie, x.Nazwisko,
                            Data(x.DataZatrudnienia), Data(x.DataZwolnienia), x.Wymiar, x.Zatrudnienie,
                            Liczba(x.UrlopWykorzystany), Liczba(x.UrlopPozostalo), x.Stanowisko, klient.NIP, out time);
                    }
                    catch (Exception ex)
                    {
                        // A failed employee is logged under their name, and the loop moves on to
                        // the next one.
                        Blad(progress, x.ImieNazwisko + ": " + ex.Message);
                    }
                }
            }
            Koniec(progress);
        }

        public void SendUmowyZlecenia(IProgress<ProgressItem> progress, object p)
        {
            // Contracts are flattened so that progress counts contracts. Two employees with 2 and
            // 1 contracts give 3 steps, and an employee with no contracts adds none.
            var umowy = ((KadryOptions)p).SelectedPrac.SelectMany(a => a.UmowyZlecenie.Select(u => new { Prac = a, Umowa = u })).ToList();
            Start(progress, umowy.Count);
            using (var soap = new SOAPMeltalix())
            {
                for (int i = 0; i < umowy.Count; i++)
                {
                    var x = umowy[i];
                    Krok(progress, i, "Wysyłanie umowy " + x.Umowa.NumerUmowy);
                    try
                    {
                        string time;
                        // Each contract is sent with its employee's Akronim and full name.
                        soap.Service.hrParttimerInsertOrUpdate(soap.GetSessionKey(), ContextApp.API_KEY, x.Umowa.NumerUmowy, x.Prac.Akronim,
                            x.Prac.ImieNazwisko, x.Umowa.TytulUmowy, Data(x.Umowa.DataZawarcia), Data(x.Umowa.DataRozwiazania), klient.NIP, out time);
                    }
                    catch (Exception ex)
                    {
                        Blad(progress, x.Umowa.NumerUmowy + ": " + ex.Message);
                    }
                }
            }
            Koniec(progress);
        }

        /// <summary>
        /// Nieobecności zaznaczonych pracowników z miesiąca item.Okres dopisane w programie FK;
        /// z AddToGrafik pobranie odnotowane w grafiku kadr klienta za ten miesiąc, gdy dopisano choć jedną.
        /// </summary>
        public void DownloadNieobecnosci(IProgress<ProgressItem> progress, object p)
        {
            // Here p must be a KadrySendItem, unlike the sending actions, which take KadryOptions.
            var item = (KadrySendItem)p;
            Start(progress, item.Pracownicy.Count);
            // Counts absences handed to AddNieobecnosc across all employees. The count decides the
            // schedule update and is reported at the end.
            int dodane = 0;
            using (var soap = new SOAPMeltalix())
            {
                for (int i = 0; i < item.Pracownicy.Count; i++)
                {
                    var x = item.Pracownicy[i];
                    Krok(progress, i, "Pobieranie nieobecności " + x.ImieNazwisko);
                    try
                    {
                        string time;
                        // Year and month are sent as plain unpadded numbers. A null answer is
                        // treated as no absences.
                        var lista = soap.Service.getEmployeeAbsences(soap.GetSessionKey(), ContextApp.API_KEY, x.Akronim,
                            item.Okres.Year.ToString(), item.Okres.Month.ToString(), klient.NIP, out time) ?? new Meltalix.Business.MeltalixService.absenceItem[0];
                        foreach (var n in lista)
                        {
                            // Each absence is added as soon as it is read. An exception later for
                            // the same employee leaves the earlier ones added and counted.
                            kadry.AddNieobecnosc(new NieobecnoscItem
                            {
                                PracownikKod = x.Akronim,
                                Pracownik = x,
                                Od = DataZ(n.start),
                                Do = DataZ(n.stop),
                                Typ = Convert.ToInt32(n.type)
                            });
                            dodane++;
                        }
                    }
                    catch (Exception ex)
                    {
                        Blad(progress, x.ImieNazwisko + ": " + ex.Message);
                    }
                }
            }
            // The schedule is updated when at least one absence was added, even if some employees
            // failed.
            if (item.AddToGrafik && dodane > 0)
            {
                // The period becomes year and zero-padded month as six digits, which key the
                // client's GrafikKadry row. A missing row is created.
                string okres = item.Okres.ToString("yyyyMM");
                var grafik = context.DbSession.Query<GrafikKadry>().FirstOrDefault(a => a.Kontrahent.ID == klient.ID && a.Okres == okres)
                    ?? new GrafikKadry { Kontrahent = klient, Okres = okres };
                grafik.PobranoNiebecnosci = GrafikCheck.Check;
                grafik.DataPobraniaNieobecnosci = DateTime.Now;
                using (var tx = context.DbSession.BeginTransaction())
                {
                    context.DbSession.SaveOrUpdate(grafik);
                    tx.Commit();
                }
            }
            // Info reports a labelled step with no value, so the log shows the total.
            Info(progress, "Pobrano nieobecności: " + dodane);
            Koniec(progress);
        }

        /// <summary>
        /// Czas pracy z platformy dopisany do umów zleceń zaznaczonych pracowników w programie FK.
        /// </summary>
        public void DownloadCzasPracy(IProgress<ProgressItem> progress, object p)
        {
            // Holds the contracts of all selected employees in one list, and progress counts them.
            var umowy = ((KadryOptions)p).SelectedPrac.SelectMany(a => a.UmowyZlecenie).ToList();
            Start(progress, umowy.Count);
            using (var soap = new SOAPMeltalix())
            {
                for (int i = 0; i < umowy.Count; i++)
                {
                    var u = umowy[i];
                    Krok(progress, i, "Pobieranie czasu pracy " + u.NumerUmowy);
                    try
                    {
                        string time;
                        var czasy = soap.Service.getParttimeWorkTime(soap.GetSessionKey(), ContextApp.API_KEY, u.NumerUmowy, klient.NIP, out time);
                        // A contract with no work time on the service sends nothing to the
                        // accounting program.
                        if (czasy == null || czasy.Length == 0)
                        {
                            continue;
                        }
                        // A fresh item copies only the contract's identifying fields and carries
                        // just the downloaded months.
                        var uz = new UmowaZlecenieItem
                        {
                            NumerUmowy = u.NumerUmowy,
                            PracownikAkronik = u.PracownikAkronik,
                            TytulUmowy = u.TytulUmowy,
                            DataZawarcia = u.DataZawarcia,
                            DataRozwiazania = u.DataRozwiazania
                        };
                        foreach (var c in czasy)
                        {
                            // Each entry is one month. Hours past 24 are kept: 37 hours 30 minutes
                            // becomes the TimeSpan 1.13:30:00.
                            uz.CzasPracyItems.Add(new CzasPracyItem
                            {
                                Rok = Convert.ToInt32(c.year),
                                Miesiac = Convert.ToInt32(c.month),
                                CzasPracy = new TimeSpan(Convert.ToInt32(c.hours), Convert.ToInt32(c.minutes), 0)
                            });
                        }
                        // All months of one contract go to the accounting program in a single
                        // call.
                        kadry.AddCzasPracyUmowaZlecenie(uz);
                    }
                    catch (Exception ex)
                    {
                        Blad(progress, u.NumerUmowy + ": " + ex.Message);
                    }
                }
            }
            Koniec(progress);
        }

        /// <summary>
        /// Każdy wybrany wzór drukowany do PDF dla zaznaczonych pracowników (wzory dowolnych
        /// dokumentów dla każdej wybranej listy płac) i wysłany klientowi na platformę.
        /// </summary>
        public void SendReports(IProgress<ProgressItem> progress, object p)
        {
            // item.Wydruk maps each chosen template to the payroll lists picked for it. Progress
            // counts templates, not printed files.
            var item = (SendReportItem)p;
            Start(progress, item.Wydruk.Count);
            // The print engine is chosen for the accounting program that kadry works with.
            IWydruk drukowanie = WydrukInit.InitWydruk(kadry.ProgramFK);
            // Only the IDs of the selected employees go to each print call.
            var zaznaczeni = item.Pracownicy.Select(a => a.Id).ToList();
            int i = 0;
            using (var soap = new SOAPMeltalix())
            {
                foreach (var w in item.Wydruk)
                {
                    // i++ passes the value before incrementing it, so the first template reports
                    // step 0.
                    Krok(progress, i++, "Wydruk " + w.Key.WydrukNazwa);
                    var zmienne = new List<Dictionary<string, WydrukVar>>();
                    // A template with no lists is printed once with no variables. With lists it is
                    // printed once per list, so 2 lists give 2 prints and 2 uploads.
                    if (w.Value.Count == 0)
                    {
                        zmienne.Add(new Dictionary<string, WydrukVar>());
                    }
                    foreach (var lista in w.Value)
                    {
                        // Each list's ID reaches the template as the text variable LPL_LplId.
                        zmienne.Add(new Dictionary<string, WydrukVar>
                        {
                            { "LPL_LplId", new WydrukVar { Name = "LPL_LplId", Value = lista.ID, VarType = VarType.Text } }
                        });
                    }
                    foreach (var z in zmienne)
                    {
                        try
                        {
                            // The template is identified by its WydrukId as text. A failed print
                            // is logged, and its upload is skipped.
                            var wynik = drukowanie.PrintPrac(w.Key.WydrukId.ToString(), z, zaznaczeni);
                            if (!wynik.Ok)
                            {
                                Blad(progress, w.Key.WydrukNazwa + ": " + wynik.Message);
                                continue;
                            }
                            string time;
                            // The upload reads the file named by drukowanie.FileName right after
                            // the print and sends it base64-encoded. It goes with its file name,
                            // the template name, an empty string and the template type as a
                            // number.
                            soap.Service.sendHrDocument(soap.GetSessionKey(), ContextApp.API_KEY, klient.NIP,
                                Convert.ToBase64String(File.ReadAllBytes(drukowanie.FileName)), Path.GetFileName(drukowanie.FileName),
                                w.Key.WydrukNazwa, string.Empty, ((int)w.Key.WydrukTyp).ToString(), out time);
                        }
                        catch (Exception ex)
                        {
                            Blad(progress, w.Key.WydrukNazwa + ": " + ex.Message);
                        }
                    }
                }
            }
            Koniec(progress);
        }

        /// <summary>
        /// Dokumenty przekazane przez klienta w zakresie dat zapisane w folderze Kadry klienta
        /// i w jego plikach (rodzaj Kadry); dokument pobrany już wcześniej (to samo IdWeb) jest pomijany.
        /// </summary>
        public void DownloadFiles(IProgress<ProgressItem> progress, object p)
        {
            // The client comes from the parameter, not from the constructor's klient.
            var param = (DownloadKadryFilesParam)p;
            var knt = param.Klient;
            using (var soap = new SOAPMeltalix())
            {
                string time;
                // Dates are sent as yyyy-MM-dd, and a null answer means no documents. An exception
                // here is not caught, so the action ends without Start or Koniec.
                var docs = soap.Service.getHrUserDocuments(soap.GetSessionKey(), ContextApp.API_KEY, knt.NIP,
                    param.Start.ToString(DATE_FORMAT), param.End.ToString(DATE_FORMAT), out time) ?? new Meltalix.Business.MeltalixService.hrUserDocument[0];
                // The progress maximum is known only once the document list has arrived.
                Start(progress, docs.Length);
                // Files go to a Kadry subfolder of FolderDokumentow, or of FolderPath when
                // FolderDokumentow is null or empty.
                string dir = Path.Combine(string.IsNullOrEmpty(knt.FolderDokumentow) ? knt.FolderPath : knt.FolderDokumentow, "Kadry");
                int pobrane = 0;
                for (int i = 0; i < docs.Length; i++)
                {
                    var d = docs[i];
                    Krok(progress, i, "Pobieranie " + d.original_name);
                    try
                    {
                        string id = d.id;
                        // A document already recorded for this client with kind Kadry and the same
                        // IdWeb is skipped before any download.
                        if (context.DbSession.Query<PlikiKontrahenta>().Any(a => a.Kontrahenci.ID == knt.ID && a.Rodzaj == RodzajPlikuKnt.Kadry && a.IdWeb == id))
                        {
                            continue;
                        }
                        // Content is fetched and base64-decoded only for new documents. The folder
                        // is created on the first one.
                        byte[] dane = Convert.FromBase64String(soap.Service.getHrUserDocumentById(soap.GetSessionKey(), ContextApp.API_KEY, id, out time));
                        Directory.CreateDirectory(dir);
                        // The service id prefix keeps apart two documents with the same original
                        // name. Path.GetFileName drops any directory part of that name.
                        string plik = Path.Combine(dir, id + "_" + Path.GetFileName(d.original_name));
                        File.WriteAllBytes(plik, dane);
                        // The record is saved after the file is written. If the save fails, the
                        // file stays on disk with no record, so a later run fetches it again.
                        using (var tx = context.DbSession.BeginTransaction())
                        {
                            context.DbSession.Save(new PlikiKontrahenta
                            {
                                Kontrahenci = knt,
                                DataZalozenia = DateTime.Now,
                                Nazwa = d.original_name,
                                Kategoria = "Kadry",
                                SciezkaPliku = plik,
                                Zalozyl = context.LoginUser?.Name ?? string.Empty,
                                Rodzaj = RodzajPlikuKnt.Kadry,
                                Opis = d.description ?? string.Empty,
                                IdWeb = id
                            });
                            tx.Commit();
                        }
                        // Counts only newly stored documents. Skipped and failed ones are not
                        // counted.
                        pobrane++;
                    }
                    catch (Exception ex)
                    {
                        Blad(progress, d.original_name + ": " + ex.Message);
                    }
                }
                Info(progress, "Pobrano dokumentów: " + pobrane);
            }
            Koniec(progress);
        }

        private static string Data(DateTime? d)
        {
            return d.HasValue ? d.Value.ToString(DATE_FORMAT) : string.Empty;
        }

        /// <summary>
        /// Only the first ten characters are parsed, so a value with a time part after the date
        /// still parses. Other layouts throw FormatException, which the caller's per-item handler
        /// logs.
        /// </summary>
        private static DateTime DataZ(string s)
        {
            return DateTime.ParseExact(s.Length > 10 ? s.Substring(0, 10) : s, DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Invariant culture keeps the dot as the decimal separator.
        /// </summary>
        private static string Liczba(decimal d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each reporting helper does nothing when progress is null.
        /// </summary>
        private static void Start(IProgress<ProgressItem> progress, int max)
        {
            progress?.Report(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = max });
        }

        private static void Krok(IProgress<ProgressItem> progress, int i, string label)
        {
            progress?.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = label });
        }

        private static void Info(IProgress<ProgressItem> progress, string label)
        {
            progress?.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Label = label });
        }

        private static void Blad(IProgress<ProgressItem> progress, string label)
        {
            // The ProgressWithError flag marks the entry as an error in the progress window's log.
            progress?.Report(new ProgressItem(ProgressDialogFlag.ProgressWithError) { Label = label });
        }

        private static void Koniec(IProgress<ProgressItem> progress)
        {
            progress?.Report(new ProgressItem(ProgressDialogFlag.End));
        }
    }
}
