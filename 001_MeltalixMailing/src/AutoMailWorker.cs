/*
 * Runs as a scheduled worker that builds HTML table rows from database data and from an external
 * SOAP inbox, then emails them. DoWork first calls the base initialisation, which fills the shared
 * context. It then runs each mail type in a fixed order, and only when that type's flag in
 * context.MailSystem is on: absences, per-user activity, combined activity, HR client activity and
 * accounting client activity. Both activity reports fill a seven-row dictionary from InitDic
 * through PoliczUzytkownika, and recipient lists are resolved by GetMails. Most senders catch and
 * log their own exceptions, so a failure in one report usually does not stop the others.
 */
using Meltalix.Business.Worker;
using Common.Functions;
using Common.Types;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Meltalix.Business;
using Common.Enums;
using Common.SimpleLogger;
using Meltalix.DB;
using Common.Stats;
using NHibernate.Linq;
using Meltalix.DB.Model;
using Meltalix.Mailing.Items;

namespace Meltalix.Mailing
{
    /// <summary>
    /// Shares the context (DbSession, MailSystem settings) and the Session used by the API reports
    /// through WorkerCore, so base.DoWork must run before any sender.
    /// </summary>
    public class AutoMailWorker:WorkerCore,IWorker
    {

        public AutoMailWorker()
        {

        }

        /// <summary>
        /// Result is Success=false unless every enabled sender returns without throwing.
        /// SendPodsAktywnosci has no try of its own, so its exceptions land in the catch here and
        /// skip every later report.
        /// </summary>
        public override WorkerResult DoWork()
        {
            var res = new WorkerResult();

            try
            {
                //inicjalizacja głównych parametrów
                base.DoWork();

                //wysyłanie maili o nieobecnościach
                if (context.MailSystem.Nieobecnosci) SendNieobecnosciMail();


                //wysyłanie maili o aktywności uzytkowników
                if (context.MailSystem.AktywnoscKlientaCheck) SendPodsAktywnosci();

                //wysyłanie maili o aktywności uzytkowników - mail zbiorczy
                if (context.MailSystem.AktywnoscKlientaAllCheck) SendPodsAktywnosciAll();

                //wysyłanie maili o aktywności kadry
                if (context.MailSystem.AktywnoscKlientaKadryApi) SendAktywnoscKadry();

                //wysyłanie maili o aktywności księgowości
                if (context.MailSystem.AktywnoscKlientaKsiegApi) SendAktywnoscKsieg();

                //koniec powodzeniem
                res.Success = true;
                Log.Info("KONIEC<<<<");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return res;
        }

        #region Nieobecnosci

        void SendNieobecnosciMail()
        {
            try
            {
                // Picks absences whose StartDate..EndDate range contains the current moment, both
                // ends inclusive.
                var nieobecnosci = context.DbSession.Query<NieobecnosciPrac>().Where(a => DateTime.Now >= a.StartDate && DateTime.Now <= a.EndDate).ToList();

                // With no current absences no email is sent at all, not even an empty table.
                if(nieobecnosci.Count == 0)
                {
                    return;
                }

                var head = "<tr><th>Imię i nazwisko pracownika</th><th>Powód nieobecności</th><th>Okres nieobecności</th></tr>";

                // Rows are built once and the same table is sent to every recipient;
                // PowodNieobecnosci supplies the HTML-encoded reason cell.
                var rows = nieobecnosci.Select(a => "<tr><td>" + a.Pracownik.ImieNazwisko + "</td><td>" + PowodNieobecnosci(a) + "</td><td>" + Converters.DateToString(a.StartDate) + " - " + Converters.DateToString(a.EndDate) + "</td></tr>").ToList();

                // GetMails yields address→full name pairs, so Key is the address and Value the
                // display name passed to SendMsg.
                foreach (var sendTo in GetMails(context.MailSystem.NieobecnosciSendMailList))
                {
                    var msg = new NieobecnosciMail(context);
                    msg.SendMsg("Powiadomienia Meltalix - nieobecności pracowników na dzień "+Converters.DateToString(DateTime.Now), head + string.Join("",rows), sendTo.Value, sendTo.Key);

                    // Formatting a KeyValuePair writes it as "[address, name]", so the log shows
                    // both parts.
                    Log.Info(string.Format("Wysłano e-mail \"Nieobecności\" na adres {0}", sendTo));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Builds the reason cell from the enum's description attribute, plus the free-text note in
        /// parentheses when there is one. Example: with a description X and Opis "a&amp;b", the
        /// result is "X (a&amp;amp;b)", since the note is HTML-encoded.
        /// </summary>
        string PowodNieobecnosci(NieobecnosciPrac np)
        {
            var result = np.Powod.DescriptionAttr<NieobecnoscPowod>();

            if (!string.IsNullOrEmpty(np.Opis)) result += " (" + WebUtility.HtmlEncode(np.Opis) + ")";

            return result;
        }

        #endregion

        #region SendPodsAktywnosciAll

        /// <summary>
        /// Builds one combined report over all users that have at least one contractor and sends
        /// the same HTML to every address in AktywnoscAllSendMailList. The whole method is wrapped
        /// in a try, so a stats or database error aborts only this report.
        /// </summary>
        void SendPodsAktywnosciAll() //maile zbiorczo i pojedynczo o aktywności pracowników
        {
            try
            {
                var statsWrapper = new StatsWrapper(context);
                var users = UserExtension.LoadUsers(context.DbSession).Where(a => a.Kontrahenci.Count > 0).ToList();
                // Keys 0, 1 and 2 choose the column that PoliczUzytkownika fills: yesterday only,
                // from seven days ago to the end of today, and from one month ago to the end of
                // today. Example: on the 10th, key 1 covers the 3rd at 00:00 through the end of
                // the 10th.
                var dictRange = new Dictionary<int, DateRange>
                {
                    {0, new DateRange(DateTime.Today.AddDays(-1), CustomDateTime.EndDay(DateTime.Today.AddDays(-1)))},
                    {1, new DateRange(DateTime.Today.AddDays(-7), CustomDateTime.EndDay(DateTime.Today))},
                    {2, new DateRange(DateTime.Today.AddMonths(-1), CustomDateTime.EndDay(DateTime.Today))}
                };

                // headTo collects the header, every user's count rows and the grand total. bodyTo
                // collects the efficiency rows and averages. The two are joined in that order when
                // sent.
                var headTo = "<tr><th></th><th>Nazwa użytkownika</th><th>Poprzedniego dnia</th><th>W bieżącym tygodniu</th><th>W bieżącym miesiącu</th></tr>";
                var bodyTo = string.Empty;

                // Keyed by user Name, so Add throws if two loaded users share a name.
                var forStat = new Dictionary<string, Dictionary<string, TableRangeItem>>();
                var listSr1 = new List<double>();
                var listSr2 = new List<double>();
                var listSr3 = new List<double>();


                foreach (var u in users)
                {
                    // A fresh dictionary per user is needed because forStat keeps a reference to
                    // each one for the totals after the loop.
                    var dic = InitDic();

                    PoliczUzytkownika(dic, dictRange, statsWrapper, u);

                    forStat.Add(u.Name, dic);

                    var i = 0;

                    foreach (var d in dic)
                    {
                        // With InitDic's insertion order, indexes 0–3 are the three invoice-count
                        // rows and SUMA, which go to the top table; the three efficiency rows go
                        // to bodyTo.
                        if (i <= 3)
                        {
                            headTo += $"<tr><td>{d.Key}</td><td>{u.ImieNazwisko}</td><td>{d.Value.PoprzedniegoDnia:0.00}</td><td>{d.Value.BiezacyTydzien:0.00}</td><td>{d.Value.BiezacyMiesiac:0.00}</td></tr>";
                        }
                        else bodyTo += $"<tr><td>{d.Key}</td><td>{u.ImieNazwisko}</td><td>{d.Value.PoprzedniegoDnia:0.00}</td><td>{d.Value.BiezacyTydzien:0.00}</td><td>{d.Value.BiezacyMiesiac:0.00}</td></tr>";
                        i++;
                    }

                    //średnia wydajność 
                    var sr1 = (dic["Wydajność (Meltalix)"].PoprzedniegoDnia + dic["Wydajność (Tryb asystencki)"].PoprzedniegoDnia + dic["Wydajność (Eva)"].PoprzedniegoDnia) / 3; listSr1.Add(sr1);
                    // Each average is the plain mean of the three efficiency values for that
                    // period. Example: 2.0, 4.0 and 0.0 give 2.00, so a zero source counts toward
                    // the average.
                    var sr2 = (dic["Wydajność (Meltalix)"].BiezacyTydzien + dic["Wydajność (Tryb asystencki)"].BiezacyTydzien + dic["Wydajność (Eva)"].BiezacyTydzien) / 3; listSr2.Add(sr2);
                    var sr3 = (dic["Wydajność (Meltalix)"].BiezacyMiesiac + dic["Wydajność (Tryb asystencki)"].BiezacyMiesiac + dic["Wydajność (Eva)"].BiezacyMiesiac) / 3; listSr3.Add(sr3);

                    bodyTo += $"<tr class=\"bold\"><td>Średnia wydajność</td><td>{u.ImieNazwisko}</td><td>{sr1:0.00}</td><td>{sr2:0.00}</td><td>{sr3:0.00}</td></tr>";
                }

                //podsumowanie
                headTo += $"<tr class=\"bold\"><td class=\"r\">SUMA</td><td>Wszyscy użytkownicy</td><td>{forStat.Sum(x => x.Value["SUMA"].PoprzedniegoDnia):0.00}</td><td>{forStat.Sum(x => x.Value["SUMA"].BiezacyTydzien):0.00}</td><td>{forStat.Sum(x => x.Value["SUMA"].BiezacyMiesiac):0.00}</td></tr>";

                headTo += "<tr></tr>";

                // The all-users average is the mean of the per-user averages collected in
                // listSr1..3, one entry per user.
                bodyTo += $"<tr class=\"bold\"><td>Średnia wydajność</td><td>Wszyscy użytkownicy</td><td>{listSr1.Sum() / listSr1.Count:0.00}</td><td>{listSr2.Sum() / listSr2.Count:0.00}</td><td>{listSr3.Sum() / listSr3.Count:0.00}</td></tr>";

                //w/g zdefiniowanej listy wysyłamy maile
                var listTo = GetMails(context.MailSystem.AktywnoscAllSendMailList);

                foreach (var to in listTo)
                {
                    SendPodsumowanieAktAllMail(headTo, bodyTo, to.Key);
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Sends one copy of the combined report, passing the address both as recipient and in the
        /// last argument. The try here lets a failed address be logged without stopping the
        /// remaining ones.
        /// </summary>
        private void SendPodsumowanieAktAllMail(string t, string t2, string email)
        {
            try
            {
                var msg = new PodsumowanieAktAllMail(context);
                msg.SendMsg("Powiadomienia Meltalix - raport aktywności zbiorczy", "Administrator", t + t2, email, email);
                Log.Info("Wysłano e-mail o zbiorczej aktywności użytkowników na adres " + email);
            }
            catch (Exception ex)
            {
                Log.Error("Błąd wysyłania maili [PodsumowanieAktAllMail] do " + email, ex);
            }
        }

        #endregion

        #region SendPodsAktywnosci

        /// <summary>
        /// Sends each user with contractors a personal table of their own counts and efficiencies.
        /// Unlike the combined report, exceptions from loading or stats are not caught here.
        /// </summary>
        void SendPodsAktywnosci()
        {
            var statsWrapper = new StatsWrapper(context);
            var users = context.DbSession.Query<Users>().Where(a => a.Kontrahenci.Count > 0).ToList();
            var dictRange = new Dictionary<int, DateRange>
            {
                {0, new DateRange(DateTime.Today.AddDays(-1), CustomDateTime.EndDay(DateTime.Today.AddDays(-1)))},
                {1, new DateRange(DateTime.Today.AddDays(-7), CustomDateTime.EndDay(DateTime.Today))},
                {2, new DateRange(DateTime.Today.AddMonths(-1), CustomDateTime.EndDay(DateTime.Today))}
            };

            // One dictionary is reused for all users; this works because PoliczUzytkownika
            // overwrites every cell of all seven rows for the three periods, and the Suma flag
            // never changes.
            var dic = InitDic();

            foreach (var u in users)
            {
                var body = "<tr><th></th><th>Poprzedniego dnia</th><th>W bieżącym tygodniu</th><th>W bieżącym miesiącu</th></tr>";

                PoliczUzytkownika(dic, dictRange, statsWrapper, u);

                foreach (var d in dic)
                {
                    // Only the SUMA row, created with Suma=true, gets the bold row class and the
                    // right-aligned first cell.
                    string cl = d.Value.Suma ? "bold" : "";
                    string cl_r = d.Value.Suma ? "r" : "";

                    body += $"<tr class=\"{cl}\"><td class=\"{cl_r}\">{d.Key}</td><td>{d.Value.PoprzedniegoDnia:0.00}</td><td>{d.Value.BiezacyTydzien:0.00}</td><td>{d.Value.BiezacyMiesiac:0.00}</td></tr>";
                }

                //wysyłamy tylko gdy jest dostępny e-mail
                if (!string.IsNullOrEmpty(u.Email))
                {
                    try
                    {
                        var msg = new PodsumowanieAktMail(context);
                        msg.SendMsg("Powiadomienia Meltalix - raport aktywności", u.ImieNazwisko, body, u.Email);
                        Log.Info("Wysłano e-mail o aktywności użyktownika " + u.Name + " na adres " + u.Email);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Błąd wysyłania na mail: " + u.Email, ex);
                    }
                }
            }
        }


        /// <summary>
        /// Defines the seven report rows. Their order matters: the combined report splits rows by
        /// position, and the averages and SUMA totals look entries up by these exact keys.
        /// </summary>
        Dictionary<string, TableRangeItem> InitDic()
        {
            return new Dictionary<string, TableRangeItem>
                    {
                        {"Ilość faktur zatwierdzonych (Meltalix)", new TableRangeItem()},
                        {"Ilość faktur zatwierdzonych (Tryb asystencki)", new TableRangeItem()},
                        {"Ilość faktur zatwierdzonych (Eva)", new TableRangeItem()},
                        {"SUMA", new TableRangeItem(){Suma = true}},
                        {"Wydajność (Meltalix)", new TableRangeItem()},
                        {"Wydajność (Tryb asystencki)", new TableRangeItem()},
                        {"Wydajność (Eva)", new TableRangeItem()},
                    };
        }

        /// <summary>
        /// For each date range, GenereteStat refills stats.UserStat for user u, so UserStat must be
        /// read right after that call and before the next range replaces it. The counts are summed
        /// over all entries, and the efficiencies come from the wrapper's averaging methods.
        /// </summary>
        void PoliczUzytkownika(Dictionary<string, TableRangeItem> dic, Dictionary<int, DateRange> range, StatsWrapper stats, Users u)
        {
            foreach (var d in range)
            {
                stats.GenereteStat(u.Name, d.Value.Start, d.Value.End, false, null, null);

                var stat = stats.UserStat.Select(q => q.Value).ToList();

                var ilm = stat.Sum(q => q.IloscDokMeltalix);
                var ile = stat.Sum(q => q.IloscDokWczesniejPoprawionych);
                var ilw = stat.Sum(q => q.IloscDokEva);

                var wydm = stats.PoliczSredniaWydajnoscMeltalixByUser(stat);
                var wydt = stats.PoliczSredniaWydajnoscTrybAsystenckiByUser(stat);
                var wydw = stats.PoliczSredniaWydajnoscEvaByUser(stat);
                stats.PoliczSredniaWydajnoscPoprawianiaByUser(stat);

                //wstawienie do tablicy
                switch (d.Key)
                {
                    // Fills the yesterday column; SUMA is the sum of the three counts, e.g. 3 + 1
                    // + 2 gives 6.
                    case 0:
                        //ilości
                        dic["Ilość faktur zatwierdzonych (Meltalix)"].PoprzedniegoDnia = ilm;
                        dic["Ilość faktur zatwierdzonych (Tryb asystencki)"].PoprzedniegoDnia = ile;
                        dic["Ilość faktur zatwierdzonych (Eva)"].PoprzedniegoDnia = ilw;
                        dic["SUMA"].PoprzedniegoDnia = ilw + ilm + ile;
                        //wydajności
                        dic["Wydajność (Meltalix)"].PoprzedniegoDnia = wydm;
                        dic["Wydajność (Tryb asystencki)"].PoprzedniegoDnia = wydt;
                        dic["Wydajność (Eva)"].PoprzedniegoDnia = wydw;
                        break;
                    // Fills the seven-day column from range key 1.
                    case 1:
                        //ilości
                        dic["Ilość faktur zatwierdzonych (Meltalix)"].BiezacyTydzien = ilm;
                        dic["Ilość faktur zatwierdzonych (Tryb asystencki)"].BiezacyTydzien = ile;
                        dic["Ilość faktur zatwierdzonych (Eva)"].BiezacyTydzien = ilw;
                        dic["SUMA"].BiezacyTydzien = ilw + ilm + ile;
                        //wydajności
                        dic["Wydajność (Meltalix)"].BiezacyTydzien = wydm;
                        dic["Wydajność (Tryb asystencki)"].BiezacyTydzien = wydt;
                        dic["Wydajność (Eva)"].BiezacyTydzien = wydw;
                        break;
                    // Fills the one-month column from range key 2.
                    case 2:
                        //ilości
                        dic["Ilość faktur zatwierdzonych (Meltalix)"].BiezacyMiesiac = ilm;
                        dic["Ilość faktur zatwierdzonych (Tryb asystencki)"].BiezacyMiesiac = ile;
                        dic["Ilość faktur zatwierdzonych (Eva)"].BiezacyMiesiac = ilw;
                        dic["SUMA"].BiezacyMiesiac = ilw + ilm + ile;
                        //wydajności
                        dic["Wydajność (Meltalix)"].BiezacyMiesiac = wydm;
                        dic["Wydajność (Tryb asystencki)"].BiezacyMiesiac = wydt;
                        dic["Wydajność (Eva)"].BiezacyMiesiac = wydw;
                        break;
                }
            }
        }

        #endregion

        #region Wspolne

        /// <summary>
        /// Turns a comma-separated list of user ids into address→full-name pairs. Each id goes
        /// through Convert.ToInt32, users with an empty address are dropped, and a repeated address
        /// keeps the name from its first occurrence. Example: "4,7" where both users share an
        /// address yields one entry.
        /// </summary>
        private Dictionary<string, string> GetMails(string list)
        {
            var arr = list.Split(',');
            var d = new Dictionary<string, string>();

            foreach (var x in arr)
            {
                var u = context.DbSession.Get<Users>(Convert.ToInt32(x));

                if(!string.IsNullOrEmpty(u.Email) && !d.ContainsKey(u.Email)) d.Add(u.Email, u.ImieNazwisko);
            }

            return d;
        }

        #endregion

        #region APIWiadomosci

        /// <summary>
        /// Groups yesterday's HR-type inbox events by each contractor's HR caretaker and mails
        /// every caretaker one table of their clients' events. Any exception, including from the
        /// SOAP calls, ends the whole method, so caretakers not yet mailed get nothing.
        /// </summary>
        private void SendAktywnoscKadry()
        {
            // errorMsg receives the out value of every inbox call and is shared across clients.
            string errorMsg = null;

            try
            {
                var apiMob = new Meltalix.Business.ExternalApi.SOAPMeltalix();
                // One session key is fetched and reused for every contractor's inbox call.
                var session = apiMob.GetSessionKey();

                var yesterday = DateTime.Today.AddDays(-1);
                // The inbox is queried from yesterday's date in yyyy-MM-dd form.
                var startRange = yesterday.ToString("yyyy-MM-dd");

                var bodyHtmlYest = string.Empty;

                var kontr = DataLoaders.LoadKontrahenci(Session, true, false, 0);

                //dict<user, html>
                var dicNaUsers = new Dictionary<Users, string>();

                var logError = new List<string>();

                foreach (var k in kontr)
                {
                    // Contractors without an HR caretaker are logged right away and skipped.
                    if (k.OpiekunKadry == null)
                    {
                        Log.Info($"Brak opiekuna kadr dla klienta {k.OptimaLogin}");
                        continue;
                    }

                    // A missing caretaker address is only collected here; since one caretaker
                    // serves many contractors, the messages are de-duplicated before logging.
                    if (string.IsNullOrEmpty(k.OpiekunKadry.Email))
                    {
                        logError.Add($"Brak adresu e-mail dla użytkownika {k.OpiekunKadry.Name}");
                        continue;
                    }

                    // The caretaker is registered with an empty string before the call so the +=
                    // further down always finds an entry.
                    if (!dicNaUsers.ContainsKey(k.OpiekunKadry))
                    {
                        dicNaUsers.Add(k.OpiekunKadry, string.Empty);
                    }

                    // Only events of type Kadrowe are kept; the event text is HTML-encoded in the
                    // row, while the contractor name and time are inserted as they are.
                    var inboxList = apiMob.Service.getInboxListEx(session, ContextApp.API_KEY, k.NIP, startRange, out errorMsg).Where(x => x.type == ZdarzeniaApiTypy.Kadrowe).ToArray();

                    //jego klienci

                    bodyHtmlYest = string.Empty;

                    foreach (var ibItem in inboxList)
                    {
                        bodyHtmlYest += "<tr style=\"height: 20px;\">";
                        bodyHtmlYest += $"<td style=\"width: 33.3333 %; height: 20px;\">{k.Nazwa}</td>";
                        bodyHtmlYest += $"<td style=\"width: 33.3333 %; height: 20px;\">{WebUtility.HtmlEncode(ibItem.text)}</td>";
                        bodyHtmlYest += $"<td style=\"width: 33.3333 %; height: 20px;\">{ibItem.time}</td>";
                        bodyHtmlYest += "</tr>";
                    }

                    // Rows from all of a caretaker's contractors build up in one string, in the
                    // order the contractors were loaded.
                    dicNaUsers[k.OpiekunKadry] += bodyHtmlYest;

                }

                logError = logError.Distinct().ToList();

                logError.ForEach(b => Log.Info(b));

                var now = DateTime.Today;
                var date = now.AddDays(-1);

                foreach (var cc in dicNaUsers)
                {
                    // A caretaker whose contractors had no matching events keeps an empty string
                    // and gets no mail.
                    if (!string.IsNullOrEmpty(cc.Value))
                    {
                        // The subject and the date argument both use yesterday, the same day the
                        // inbox was queried from.
                        new AktywnoscKlientaKadryMail(context).SendMsg($"Powiadomienia Meltalix - dla działu kadrowego - aktywność klienta w dniu {date:dd-MM-yyyy}", cc.Key.ImieNazwisko, date, cc.Value, cc.Key.Email);

                        Log.Info($"Wysłano e-mail \"Aktywność kadry\" na adres {cc.Key.Email} - użytkownik ({cc.Key.Name})");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

        }

        /// <summary>
        /// Does the same as SendAktywnoscKadry, but for Ksiegowe events, grouping by the
        /// contractor's Users caretaker. Contractors with an empty NIP are skipped before any API
        /// call, and missing-address messages are logged each time rather than de-duplicated.
        /// </summary>
        private void SendAktywnoscKsieg()
        {
            string errorMsg = null;

            try
            {
                var apiMob = new Meltalix.Business.ExternalApi.SOAPMeltalix();
                var session = apiMob.GetSessionKey();

                var yesterday = DateTime.Today.AddDays(-1);
                var startRange = yesterday.ToString("yyyy-MM-dd");

                //za poprzedni dzień
                var bodyHtmlYest = string.Empty;

                var kontr = DataLoaders.LoadKontrahenci(Session, true, false, 0);

                //dict<user, html>
                var dicNaUsers = new Dictionary<Users, string>();

                foreach (var k in kontr)
                {
                    if (string.IsNullOrEmpty(k.NIP))
                    {
                        continue;
                    }

                    // Reset per contractor so each one adds only its own rows to its caretaker's
                    // entry.
                    bodyHtmlYest = string.Empty;

                    if (k.Users == null)
                    {
                        Log.Info($"Brak opiekuna księgowego dla klienta {k.OptimaLogin}");
                        continue;
                    }

                    if (string.IsNullOrEmpty(k.Users.Email))
                    {
                        Log.Info($"Brak adresu e-mail dla użytkownika {k.Users.Name}");
                        continue;
                    }

                    if (!dicNaUsers.ContainsKey(k.Users))
                    {
                        dicNaUsers.Add(k.Users, string.Empty);
                    }

                    // The NIP checked above is the identifier sent to the inbox query.
                    var inboxList = apiMob.Service.getInboxListEx(session, ContextApp.API_KEY, k.NIP, startRange, out errorMsg).Where(x => x.type == ZdarzeniaApiTypy.Ksiegowe).ToArray();

                    //jego klienci
                    foreach (var ibItem in inboxList)
                    {
                        bodyHtmlYest += "<tr style=\"height: 20px;\">";
                        bodyHtmlYest += $"<td style=\"width: 33.3333 %; height: 20px;\">{k.Nazwa}</td>";
                        bodyHtmlYest += $"<td style=\"width: 33.3333 %; height: 20px;\">{WebUtility.HtmlEncode(ibItem.text)}</td>";
                        bodyHtmlYest += $"<td style=\"width: 33.3333 %; height: 20px;\">{ibItem.time}</td>";
                        bodyHtmlYest += "</tr>";
                    }

                    // Appends this contractor's rows, possibly none, to the caretaker's combined
                    // table.
                    dicNaUsers[k.Users] += bodyHtmlYest;
                }

                var now = DateTime.Today;
                var date = now.AddDays(-1);

                foreach (var cc in dicNaUsers)
                {
                    // Only caretakers with at least one row are mailed, with subject and date set
                    // to yesterday.
                    if (!string.IsNullOrEmpty(cc.Value))
                    {
                        new AktywnoscKlientaKsiegMail(context).SendMsg($"Powiadomienia Meltalix - dla działu księgowego - aktywność klienta w dniu {date:dd-MM-yyyy}", cc.Key.ImieNazwisko, date, cc.Value, cc.Key.Email);

                        Log.Info($"Wysłano e-mail \"Aktywność księgowość\" na adres {cc.Key.Email} - użytkownik ({cc.Key.Name})");
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }


        }

        #endregion

    }
}
