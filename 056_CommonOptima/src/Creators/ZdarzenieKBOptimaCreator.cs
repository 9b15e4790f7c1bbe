/*
 * Creates a cash/bank entry in Optima from a ZapisKBItem, saves it, and then optionally settles it
 * against an existing bank event. Create writes and saves the entry first, so its ID and full
 * number exist before GetZdarzenieKBByNumerAndPodmiot finds the event by number and counterparty
 * with a direct SQL query. RozliczZapisKB then links the two in the same ADO session and saves a
 * second time.
 */
using ADODB;
using MelnoRio;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using OP_KASBOLib;
using System;
namespace Common.Optima.Creators
{
    public class ZdarzenieKBOptimaCreator : OptimaBaseCreator, ICreatorItem
    {
        public ZdarzenieKBOptimaCreator(IProgramFKClass program) : base(program)
        {
        }

        /// <summary>
        /// Adds the entry (KP in, KW out) to the cash/bank report IdRaportKB with its counterparty,
        /// when known; with Rozlicz it is settled against the counterparty's event numbered Numer.
        /// On success IdFk is the new entry's id; on failure the reason is in Error.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {
            ZapisKBItem zkb = (ZapisKBItem)add_object;
            try
            {
                AdoSession sesja = Optima.CreateAdoSession();
                MelnoRio.ICollection zapisy = (MelnoRio.ICollection)sesja.CreateObject("CDN.ZapisyKB", null);
                ZapisKB zapis = (ZapisKB)zapisy.AddNew(null);
                zapis.RaportID = zkb.IdRaportKB;
                zapis.DataDok = zkb.Data;
                // Any TypDokumentu other than exactly "KP" gives direction -1, including "KW",
                // lowercase "kp" or null.
                zapis.Kierunek = zkb.TypDokumentu == "KP" ? 1 : -1;
                zapis.Kwota = zkb.Kwota;
                zapis.Opis = zkb.Opis;
                zapis.NumerObcy = zkb.NumerObcy;
                // With no Podmiot the counterparty id is 0 and the account comes from
                // RachunekBankowy; with one, its KontoBankowe wins unless it is null.
                zapis.PodmiotID = zkb.Podmiot?.ID ?? 0;
                zapis.RachunekNr = zkb.Podmiot?.KontoBankowe ?? zkb.RachunekBankowy;
                sesja.Save();
                IdFk = zapis.ID.ToString();
                ReturnObject = zapis.ID;
                AddEvent("Dodano zapis KB " + zapis.NumerPelny);
                // Settlement happens only after the entry is saved and logged. When Rozlicz is
                // false or no event is found nothing more is done, and Create still returns true.
                int? id_zd = zkb.Rozlicz ? GetZdarzenieKBByNumerAndPodmiot(zkb.Numer, zkb.Podmiot?.ID ?? 0) : null;
                if (id_zd.HasValue)
                    RozliczZapisKB(zapis, id_zd.Value, sesja);
                return true;
            }
            catch (Exception ex)
            {
                Error = ErrorText(ex);
                ErrorSource = zkb.NumerObcy;
                return false;
            }
        }

        /// <summary>
        /// Adds a settlement on the event's RozliczeniaKB collection linking the event with the
        /// saved entry, then saves again. A failure here is only logged as an event and changes
        /// neither Create's result nor Error.
        /// </summary>
        private void RozliczZapisKB(ZapisKB zapisKB, int id_zd, AdoSession sesja)
        {
            try
            {
                IZdarzenieKB zd = (IZdarzenieKB)sesja.CreateObject("CDN.ZdarzeniaKB", "BZd_BZdID='" + id_zd.ToString() + "'");
                var rozliczenie = (IRozliczenieKB)zd.RozliczeniaKB.AddNew(null);
                rozliczenie.UstawDokumentyKB((IDokumentKB)zd, (IDokumentKB)zapisKB, 1);
                sesja.Save();
                AddEvent("Rozliczono zapis KB " + zapisKB.NumerPelny);
            }
            catch (Exception ex)
            {
                AddEvent("Błąd rozliczenia dokumentu " + zapisKB.NumerObcy + ": " + ex.Message);
            }
        }

        private int? GetZdarzenieKBByNumerAndPodmiot(string numer, int podmiot_id)
        {
            try
            {
                // Quotes in the number are doubled so it stays one SQL string literal, and a null
                // number is searched as an empty string; a Podmiot id of 0 matches events whose
                // BZd_PodmiotID is 0.
                string query = "select BZd_BZdID from CDN.BnkZdarzenia where BZd_Numer='" + (numer ?? string.Empty).Replace("'", "''") +
              "' and BZd_PodmiotID=" + podmiot_id.ToString();

                Recordset r = Optima.GetOptimaValue(query);
                // A null recordset, an empty result or any other failure yields null, which means
                // no settlement; when several rows match, the first one is used.
                if (r == null)
                    throw new Exception();
                r.MoveFirst();
                return Convert.ToInt32(r.Fields[0].Value);
            }
            catch
            {
                return null;
            }
        }
    }
}
