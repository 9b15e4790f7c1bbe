/*
 * Creating a contractor first checks through KontrahentKodExist that its code is not yet used. It
 * then copies the KontrahentItem's name, NIP and address into a KontrahentKlienta entity and saves
 * it in a transaction of the context's DbSession. Only after the commit does the new ID go back
 * into the item, and the item joins KontrahenciList. Any failure, including a duplicate code, ends
 * in the catch, which sets Error and returns false.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System;

namespace Common.JpkProgram.Creators
{
    /// <summary>
    /// Adds a contractor (KontrahentKlienta) to the product database and to the program's list;
    /// ReturnObject holds its new ID.
    /// </summary>
    public class PodmiotJpkMeltalixCreator : JpkMeltalixBaseCreator
    {
        public PodmiotJpkMeltalixCreator(IProgramFKClass program) : base(program)
        {
        }

        public override bool Create(IAddedObject add_object)
        {
            // The cast sits outside the try, so an object of another type throws
            // InvalidCastException to the caller instead of setting Error.
            var k = (KontrahentItem)add_object;
            try
            {
                // The duplicate code is thrown on purpose so that the catch below reports it
                // through Error with a false result.
                if (Jpk.KontrahentKodExist(k.Akronim))
                {
                    throw new Exception("Istnieje już kontrahent z kodem " + k.Akronim);
                }
                var knt = new KontrahentKlienta
                {
                    Kod = k.Akronim,
                    Nazwa = k.Nazwa,
                    NIP = k.NIP,
                    Ulica = k.Ulica,
                    NrDomu = k.NrDomu,
                    NrLokalu = k.NrLokalu,
                    Miejscowosc = k.Miejscowosc,
                    KodPocztowy = k.KodPocztowy,
                    Poczta = k.Poczta
                };
                var session = Jpk.ContextApp.DbSession;
                using (var tr = session.BeginTransaction())
                {
                    session.Save(knt);
                    tr.Commit();
                }
                // The ID is read only after Commit. The caller's item and the program's list
                // therefore get a contractor only once it is saved, and ReturnObject and IdFk
                // carry the same ID.
                k.ID = knt.ID;
                Jpk.KontrahenciList.Add(k);
                ReturnObject = knt.ID;
                IdFk = knt.ID.ToString();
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
