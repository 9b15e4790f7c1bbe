/*
 * Entering a scanned invoice loads its DaneFaktury row by the item's ID from the context's
 * session. It then settles the contractor, either an existing one matched by NIP or a new one made
 * by PodmiotJpkMeltalixCreator. A number already in the register for that contractor is refused.
 * Finally it writes the number, its own ID, the contractor and the date into the invoice's FK
 * fields and updates the row in a transaction. Every failure, the nested creator's included, is
 * caught into Error with a false result.
 */
using Common.JpkProgram.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System;

namespace Common.JpkProgram.Creators
{
    /// <summary>
    /// Enters a scanned invoice (DaneFaktury with the item's ID) into the JPK program's register:
    /// the invoice gets the document number, date and contractor (found by NIP, added when
    /// missing); DocumentExist then finds it. ReturnObject holds the invoice ID.
    /// </summary>
    public class RejestrVatJpkMeltalixCretor : JpkMeltalixBaseCreator
    {
        public RejestrVatJpkMeltalixCretor(IProgramFKClass program) : base(program)
        {
        }

        public override bool Create(IAddedObject add_object)
        {
            // The cast is outside the try, so another object type throws InvalidCastException to
            // the caller.
            var rVat = (RejestrVatJpkMeltalixItem)add_object;
            try
            {
                var session = Jpk.ContextApp.DbSession;
                // When no row has this ID the result is null, which is turned into an exception so
                // the catch reports it.
                var faktura = session.Get<DaneFaktury>(rVat.ID);
                if (faktura == null)
                {
                    throw new Exception("Brak faktury o ID " + rVat.ID);
                }
                // An ID of 0 means the contractor is not known yet. A NIP match is reused, and
                // only when none exists is a new contractor created.
                if (rVat.Podmiot.ID == 0)
                {
                    var exist = Jpk.KontrahentExistByNip(rVat.Podmiot.NIP);
                    if (exist.Exist)
                    {
                        rVat.Podmiot.ID = exist.ItemId.Value;
                    }
                    else
                    {
                        // On success the nested creator writes the new ID into rVat.Podmiot.ID,
                        // which the duplicate check and the invoice use below. Its Error is
                        // rethrown so it reaches this creator's Error.
                        var podmiotCreator = new PodmiotJpkMeltalixCreator(Program);
                        if (!podmiotCreator.Create(rVat.Podmiot))
                        {
                            throw new Exception(podmiotCreator.Error);
                        }
                    }
                }
                // This check needs the contractor's ID, so it can only run after the contractor is
                // settled.
                if (Jpk.DocumentExist(rVat.NumerDokumentu, rVat.Podmiot.ID))
                {
                    throw new Exception($"Dokument {rVat.NumerDokumentu} jest już w rejestrze VAT");
                }
                faktura.NrDokProgramFK = rVat.NumerDokumentu;
                // The invoice's own ID as text becomes its FK document ID, the same value later
                // returned in IdFk.
                faktura.IdDokProgramFK = faktura.ID.ToString();
                faktura.KontrahentKlientaId = rVat.Podmiot.ID;
                faktura.DataDokumentuFK = rVat.DataWystawienia;
                using (var tr = session.BeginTransaction())
                {
                    session.Update(faktura);
                    tr.Commit();
                }
                ReturnObject = faktura.ID;
                IdFk = faktura.ID.ToString();
                return true;
            }
            catch (Exception ex)
            {
                Error = ErrorText(ex);
                return false;
            }
        }
    }
}
