/*
 * Creates an Optima contractor from a KontrahentItem. An acronym that is already taken raises an
 * exception before any session is opened. Otherwise a new CDN.Kontrahenci object is filled in its
 * own ADO session and saved. On success the new id is reported through IdFk, ReturnObject and the
 * item's own ID; any exception thrown inside the try block is turned into Error and ErrorSource,
 * and the method returns false.
 */
using CDNHeal;
using MelnoRio;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using System;

namespace Common.Optima.Creators
{
    public partial class PodmiotOptimaCreator
    {
        /// <summary>
        /// Adds the contractor to Optima's contractors. An acronym already in use is refused. On
        /// success IdFk is the new contractor's id; on failure the reason is in Error.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {
            // The cast is outside the try block, so passing something other than a KontrahentItem
            // throws to the caller instead of setting Error.
            KontrahentItem knt = (KontrahentItem)add_object;
            try
            {
                // The check runs before the session is created, so a duplicate acronym leaves
                // nothing half-built.
                if (Optima.KontrahentKodExist(knt.Akronim))
                {
                    throw new Exception(string.Format("Kontrahent o akronimie {0} już istnieje w programie księgowym.", knt.Akronim));
                }
                AdoSession sesja = Optima.CreateAdoSession();
                MelnoRio.ICollection kontrahenci = (MelnoRio.ICollection)sesja.CreateObject("CDN.Kontrahenci", null);
                // The new contractor exists only in this session until Save below.
                IKontrahent k = (IKontrahent)kontrahenci.AddNew(null);
                k.Akronim = knt.Akronim;
                // Nazwa1/Nazwa2 are set by UstawNazwe; a name given only as Nazwa goes whole.
                k.Nazwa1 = string.IsNullOrEmpty(knt.Nazwa1) ? knt.Nazwa : knt.Nazwa1;
                k.Nazwa2 = knt.Nazwa2;
                k.Nip = knt.NIP;
                k.Pesel = knt.PESEL;
                k.Regon = knt.Regon;
                k.Email = knt.Email;
                k.Telefon = knt.Telefon;
                k.Ulica = knt.Ulica;
                k.NrDomu = knt.NrDomu;
                k.NrLokalu = knt.NrLokalu;
                k.KodPocztowy = knt.KodPocztowy;
                k.Miasto = knt.Miejscowosc;
                k.Poczta = knt.Poczta;
                k.Gmina = knt.Gmina;
                k.Powiat = knt.Powiat;
                k.Wojewodztwo = knt.Wojewodztwo;
                k.Kraj = knt.Kraj;
                // Setting Nieaktywny to 0 makes the new contractor active.
                k.Nieaktywny = 0;
                // If Save throws, the catch block sets Error and none of IdFk, ReturnObject or the
                // item's ID are changed.
                sesja.Save();
                IdFk = k.ID.ToString();
                ReturnObject = k.ID;
                // The id is written back into the passed item, so the caller's object identifies
                // the saved contractor.
                knt.ID = k.ID;
                AddEvent(string.Format("Dodano kontrahenta {0}", knt.Akronim));
                return true;
            }
            catch (Exception ex)
            {
                Error = ErrorText(ex);
                ErrorSource = knt.Akronim;
                return false;
            }
        }
    }
}
