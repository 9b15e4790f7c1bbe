/*
 * Downloads the client's sales invoices of one month from the web service and stores each new one
 * as a FakturyOnline with its lines. The service filters by month and NIP. The lambda maps each
 * record to an entity, and Zapisz in the base class saves those whose id is not yet stored for the
 * client, counting the saved ones.
 */
using System;
using System.Collections.Generic;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.MeltalixService;
using Meltalix.DB.Model;

namespace Common.Konektor.Creators
{
    /// <summary>
    /// The client's sales invoices of a month issued in the online panel (getInvoicesEx3 for the
    /// client's NIP), stored as new FakturyOnline rows.
    /// </summary>
    public class FakturyOnlineCreator : FakturyOnlineCreatorBase
    {
        public FakturyOnlineCreator(Kontrahenci knt, ContextApp context, SOAPMeltalix soap)
            : base(knt, context, soap)
        {
        }

        public override int DownloadInvoices(DateTime okres)
        {
            string time;
            // Month and year are sent as plain numbers, such as "3" and "2024", and the service
            // does the month filter.
            invoiceEx3[] invoices = soap.Service.getInvoicesEx3(soap.GetSessionKey(), ContextApp.API_KEY, okres.Month.ToString(), okres.Year.ToString(), knt.NIP, out time);
            return Zapisz(invoices, inv =>
            {
                // Type and buyer identifier fall back to FakturaVat and Brak when the code is not
                // a defined number. An unknown payment method stays null. The city also fills
                // PocztaKnt. GTU codes and procedures are joined with "|" and become an empty
                // string when absent.
                var f = new FakturyOnline
                {
                    Kontrahenci = knt,
                    Id_mob = inv.id,
                    Typ = Enum<TypeFakturyOnline>(inv.type) ?? TypeFakturyOnline.FakturaVat,
                    Numer = inv.number,
                    DataWystawienia = Data(inv.issueDate),
                    DataSprzedazy = Data(inv.saleDate),
                    TerminPlatnosci = Data(inv.paymentDate),
                    MetodaPlatnosci = Enum<MetodaPlatnosciFvatOnline>(inv.payMethod),
                    MiejsceWystawienia = inv.place,
                    NazwaKnt = inv.buyerName,
                    UlicaKnt = inv.buyerStreet,
                    NrDomuKnt = inv.buyerNumber,
                    NrLokaluKnt = inv.buyerFlat,
                    MiejscowoscKnt = inv.buyerCity,
                    KodPocztowyKnt = inv.buyerZip,
                    PocztaKnt = inv.buyerCity,
                    NIPKnt = inv.buyerNip,
                    Identyfikator = Enum<Identyfikator>(inv.buyerNipType) ?? Identyfikator.Brak,
                    NettoRazem = Kwota(inv.net),
                    VatRazem = Kwota(inv.vat),
                    BruttoRazem = Kwota(inv.gross),
                    Zaplacono = inv.paid == "1",
                    Notatki = inv.notes,
                    KodyGTU = string.Join("|", inv.gtu ?? new string[0]),
                    ProceduryVat = string.Join("|", inv.procedures ?? new string[0]),
                    FakturyOnlineFlag = FakturyOnlineFlag.Nowa,
                    PozycjeVatOnline = new List<PozycjeVatOnline>()
                };
                // Null lines give no positions. An unknown VAT rate makes Stawka throw, which ends
                // the download with the earlier invoices already saved.
                foreach (var l in inv.lines ?? new invoiceLineEx3[0])
                {
                    f.PozycjeVatOnline.Add(new PozycjeVatOnline
                    {
                        NazwaTowaru = l.goodsName,
                        Ilosc = Kwota(l.quantity),
                        JednMiary = l.unit,
                        CenaNetto = Kwota(l.price),
                        CenaZakupu = Kwota(l.buyPrice),
                        WartoscNetto = Kwota(l.net),
                        WartoscVat = Kwota(l.vat),
                        WartoscBrutto = Kwota(l.gross),
                        StawkaVat = Stawka(l.vatRate),
                        PKWIU = l.pkwiu
                    });
                }
                return f;
            });
        }
    }
}
