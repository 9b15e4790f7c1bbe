/*
 * Reads VAT register documents from the accounting program month by month and turns each one into
 * a repository item with its contractor, dates, payment data and numbered line items. LoadSource
 * builds one SQL query per entry in okresy, optionally filtered by register type, and passes each
 * returned document ID to LoadOne. LoadOne fetches the full record through a fresh ADO session,
 * adds any stored invoice data and send log for the current contractor, calls LoadOneCore and
 * appends the result to Items.
 */
using MelnoRio;
using CDNHeal;
using CDNRVAT;
using Common.Optima;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using OP_KASBOLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Repository.Workers
{
    public class RepositoryOptimaWorker : RepositoryWorkerBase, IRepositoryWorker
    {
        /// <summary>
        /// Casts the inherited program object on every access, so a worker built with any other
        /// program type throws InvalidCastException here.
        /// </summary>
        private OptimaClass Optima
        {
            get
            {
                return (OptimaClass)program;
            }
        }


        public RepositoryOptimaWorker(IProgramFKClass program, System.Collections.Generic.List<DateTime> okresy, Meltalix.Business.ContextApp context) : base(program, okresy, context)
        {
        }

        public bool LoadSource(params Common.Enums.TypRejestru[] t)
        {
            foreach (var item in okresy)
            {
                // Each period is reduced to its month, and the range runs from day 1 to the last
                // day of that month; a 30-day month gives day 1 through day 30.
                var startDate = new DateTime(item.Year, item.Month, 1);
                var data = startDate.Date2SQL();
                var data2 = startDate.AddMonths(1).AddDays(-1).Date2SQL();
                var szakt = $"select VaN_VaNID from cdn.VatNag where VaN_DataWys between {data} and {data2}";
                // An empty type list means no type filter; two types add "and (VaN_Typ=x or
                // VaN_Typ=y)" using the enum integer values.
                if (t.Length > 0)
                {
                    var waruneks = t.Select(b => $"VaN_Typ={(int)b}").ToArray();
                    szakt += " and (" + string.Join(" or ", waruneks) + ")";
                }

                var rs = Optima.GetOptimaValue(szakt);

                // A null result skips that month only; the method still returns true.
                if (rs != null)
                {
                    for (int i = 0; i < rs.RecordCount; i++)
                    {
                        // Only the first column of the current row is read before moving on.
                        var id = rs.Fields[0].Value.ToString();

                        LoadOne(id);

                        rs.MoveNext();
                    }
                }
            }
            return true;
        }

        private void LoadOne(string id)
        {
            DaneFaktury daneFaktury = null;
            // A new session is opened for every document, and an unknown ID returns without adding
            // anything.
            var session = Optima.CreateAdoSession();

            IVAT rejVat = Optima.GetRejestrVatByID(id, session);

            if (rejVat == null)
                return;

            RepositoryItem r = new RepositoryItem();

            // When a contractor is set, the stored PDF name and any send log for this document and
            // contractor are looked up; a log entry marks the item as sent and carries its online
            // ID.
            if (knt != null)
            {
                daneFaktury = context.DbSession.Query<DaneFaktury>().FirstOrDefault(w => w.IdDokProgramFK == id && w.Kontrahent.ID == knt.ID);
                var tI = context.DbSession.Query<RepositoryLog>().FirstOrDefault(x=>x.ID_FK.ToString()==id && x.Kontrahenci.ID==knt.ID);
                if (tI != null)
                {
                    r.IsSend = true;
                    r.IDWeb = tI.ID_Online;
                }
            }

            // An empty catch leaves CategoryName unset if the category cannot be read.
            try
            {
                if (rejVat.Kategoria != null)
                    r.CategoryName = (rejVat.Kategoria as IKategoria).KodOgolny;
            }
            catch { }

            // Typ 1 maps to DocType 1; every other value maps to 0.
            if (rejVat.Typ == 1)
                r.DocType = 1;
            else
                r.DocType = 0;

            r.Id_FK = rejVat.ID;

            if (knt != null)
                r.Id_KntMeltalix = knt.ID;

            // If a read fails partway, fields assigned before the failure keep their values and
            // the rest stay unset.
            try
            {
                r.City = rejVat.Podmiot.Adres.Miasto;
                r.Email = rejVat.Podmiot.EmailGl;
                r.HouseNr = rejVat.Podmiot.Adres.NrDomu;
                r.KntName = rejVat.Podmiot.NazwaPelna;
                r.Phone = rejVat.Podmiot.Telefon;
                r.Postname = rejVat.Podmiot.Adres.Poczta;
                r.Province = rejVat.Podmiot.Adres.Wojewodztwo;
                r.RoomNr = rejVat.Podmiot.Adres.NrLokalu;
                r.Street = rejVat.Podmiot.Adres.Ulica;
                r.Zip = rejVat.Podmiot.Adres.KodPocztowyZKreska;
            }
            catch { }

            r.CorrectionNumber = rejVat.KorektaDo;
            r.DataDoc = rejVat.DataDok;
            r.DateIncome = rejVat.DataOpe;
            r.DatePayment = rejVat.Termin;
            r.DateSale = rejVat.DataOpe;
            r.Description = rejVat.Opis;
            r.FvatNumber = rejVat.NumerPelny;
            // Convert.ToBoolean turns any nonzero value into true.
            r.IsCorrection = Convert.ToBoolean(rejVat.Korekta);
            r.IsVat = Convert.ToBoolean(rejVat.RozliczacVAT);
            r.OkresVat = rejVat.RokMies.ToString();
            r.NIP = rejVat.NipE;

            try
            {
                r.PaymentType = (rejVat.FormaPlatnosci as IFormaPlatnosci).Nazwa;
            }
            catch { }

            if (daneFaktury != null)
                r.PdfPath = daneFaktury.PdfName;
            r.RegisterName = rejVat.Rejestr;

            // Positions are still unset when LoadOneCore runs.
            LoadOneCore(r);

            int lp = 1;
            r.Positions = new List<RepositoryLineItem>();

            foreach (VATElement item in rejVat.Elementy)
            {
                var l = new RepositoryLineItem()
                {
                    Brutto = item.BruttoSys,
                    Category = item.KategoriaKod,
                    Description = item.KatOpis,
                    Lp = lp,
                    Netto = item.NettoSys
                };
                Common.FK.Items.DaneClass type = null;
                // Rodzaj 0 searches the purchase kinds and 1 the sales kinds; other values or no
                // match leave Type unset.
                if (rejVat.Rodzaj == 0)
                    type = this.Optima.RodzajZakup.FirstOrDefault(a => a.Wartosc == (item as IVATElement).RodzajZakupu);
                else if (rejVat.Rodzaj == 1)
                    type = this.Optima.RodzajSprzedaz.FirstOrDefault(a => a.Wartosc == (item as IVATElement).RodzajZakupu);
                if (type != null)
                    l.Type = type.Nazwa;
                l.Vat = item.VATSys;
                l.StawkaVat = OptimaClass.GetStawka(item.StawkaSymbol);
                lp++;
                r.Positions.Add(l);
            }
            Items.Add(r);
        }
    }
}
