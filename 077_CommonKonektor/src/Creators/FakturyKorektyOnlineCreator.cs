/*
 * Downloads the client's correcting invoices from the web service and stores each one whose issue
 * date falls in the month of okres as a new FakturyOnline with its lines. The lambda maps one
 * service record to an entity, or returns null to skip it. Zapisz in the base class runs this
 * lambda, skips ids already stored for the client and saves the rest. Header amounts and line
 * values are differences between the new and old figures.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.MeltalixService;
using Meltalix.DB.Model;

namespace Common.Konektor.Creators
{
    /// <summary>
    /// The client's correcting invoices issued in the online panel (getCorrectedInvoicesNip for
    /// the client's NIP) whose issue date falls in the month, stored as FakturyOnline rows marked
    /// IsKorekta; amounts are the differences the correction makes (after minus before).
    /// </summary>
    public class FakturyKorektyOnlineCreator : FakturyOnlineCreatorBase
    {
        public FakturyKorektyOnlineCreator(Kontrahenci knt, ContextApp context, SOAPMeltalix soap)
            : base(knt, context, soap)
        {
        }

        public override int DownloadInvoices(DateTime okres)
        {
            string time;
            // The call passes no month, so every correction for the NIP comes back, and the month
            // is chosen below for each record.
            correctedInvoice[] invoices = soap.Service.getCorrectedInvoicesNip(soap.GetSessionKey(), ContextApp.API_KEY, knt.NIP, out time);
            return Zapisz(invoices, inv =>
            {
                DateTime? wystawiona = Data(inv.issueDate);
                // A missing or unreadable issue date, or one in another month or year, returns
                // null, and Zapisz skips that record.
                if (wystawiona == null || wystawiona.Value.Year != okres.Year || wystawiona.Value.Month != okres.Month)
                {
                    return null;
                }
                // buyerAddress2 holds "00-000 Miejscowość".
                var adres = Regex.Match(inv.buyerAddress2 ?? string.Empty, @"^\s*(\d{2}-\d{3})?\s*(.*)$");
                // The postcode group is optional. "00-000 Miejscowość" gives "00-000" and
                // "Miejscowość", while text without a leading code goes whole into group 2 and
                // leaves the postcode empty. Roznica treats a missing amount as 0. With net 100
                // and oldNet 150 it stores -50.
                var f = new FakturyOnline
                {
                    Kontrahenci = knt,
                    Id_mob = inv.id,
                    Typ = TypeFakturyOnline.FakturaVat,
                    Numer = inv.number,
                    DataWystawienia = wystawiona,
                    DataSprzedazy = Data(inv.saleDate),
                    TerminPlatnosci = Data(inv.paymentDate),
                    MetodaPlatnosci = Enum<MetodaPlatnosciFvatOnline>(inv.payMethod),
                    MiejsceWystawienia = inv.place,
                    NazwaKnt = inv.buyerName,
                    UlicaKnt = inv.buyerAddress,
                    KodPocztowyKnt = adres.Groups[1].Value,
                    MiejscowoscKnt = adres.Groups[2].Value.Trim(),
                    PocztaKnt = adres.Groups[2].Value.Trim(),
                    NIPKnt = inv.buyerNip,
                    NettoRazem = Roznica(inv.net, inv.oldNet),
                    VatRazem = Roznica(inv.vat, inv.oldVat),
                    BruttoRazem = Roznica(inv.gross, inv.oldGross),
                    Zaplacono = inv.paid == "1",
                    Notatki = inv.notes,
                    IsKorekta = true,
                    NrFvatKorygowanej = inv.oldNumber ?? string.Empty,
                    DataFvatKorygowanej = Data(inv.oldIssueDate),
                    FakturyOnlineFlag = FakturyOnlineFlag.Nowa,
                    PozycjeVatOnline = new List<PozycjeVatOnline>()
                };
                // Null lines give a header with no positions. Line quantity and values are
                // differences, but CenaNetto keeps the new price as is. Stawka throws on an
                // unknown rate, and the exception leaves DownloadInvoices with the earlier records
                // already saved, because Zapisz saves each one before mapping the next.
                foreach (var l in inv.lines ?? new correctedInvoiceLine[0])
                {
                    f.PozycjeVatOnline.Add(new PozycjeVatOnline
                    {
                        NazwaTowaru = l.goodsName,
                        Ilosc = Roznica(l.quantity, l.oldQuantity),
                        JednMiary = l.unit,
                        CenaNetto = Kwota(l.price),
                        WartoscNetto = Roznica(l.net, l.oldNet),
                        WartoscVat = Roznica(l.vat, l.oldVat),
                        WartoscBrutto = Roznica(l.gross, l.oldGross),
                        StawkaVat = Stawka(l.vatRate),
                        PKWIU = l.pkwiu
                    });
                }
                // A record whose Id_mob is already stored for this client is built here but not
                // saved by Zapisz.
                return f;
            });
        }
    }
}
