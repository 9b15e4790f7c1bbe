/*
 * Builds a trade document from a RejestrVatItem through an ADO session taken from the Optima
 * program object, then records the saved document's ID in IdFk and its full number in
 * ReturnObject. The explicit ICreatorItem members hand Error, ErrorSource, Program, CreateAsync
 * and CreatorEvent to the inherited base, so interface callers see the same state as the base
 * class. Failures inside Create's try are caught and returned as false with the message in Error
 * rather than thrown.
 */
using ADODB;
using MelnoRio;
using CDNHeal;
using CDNHeal2;
using CDNHlmn;
using Common.Functions;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using System;

namespace Common.Optima.Creators
{
    public class FakturaFkCreator : OptimaBaseCreator, ICreatorItem
    {
        public FakturaFkCreator(IProgramFKClass program) : base(program)
        {
        }

        string ICreatorItem.Error => base.Error;

        string ICreatorItem.ErrorSource => base.ErrorSource;

        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            return base.CreateAsync(add_object);
        }

        IProgramFKClass ICreatorItem.Program => base.Program;

        /// <summary>
        /// Issues a sales invoice (trade document 302) in Optima from a RejestrVatItem: the
        /// contractor by its code, one line per item (price Netto times Ilosc, named by
        /// NazwaTowaruUslugi), numbered under DefDokumentu.Symbol. ReturnObject is the full number.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {
            // The cast sits outside the try, so an argument of another type raises
            // InvalidCastException to the caller instead of setting Error.
            RejestrVatItem obj = (RejestrVatItem)add_object;
            try
            {
                // A missing contractor on the item and a code that GetKontrahentByAkronim cannot
                // find both end with the same BrakKontrahenta message, caught below.
                if (obj.Kontrahent == null)
                    throw new Exception(MainLang.BrakKontrahenta);
                var podmiot = Optima.GetKontrahentByAkronim(obj.Kontrahent.Akronim);
                if (podmiot == null)
                    throw new Exception(MainLang.BrakKontrahenta);

                AdoSession sesja = Optima.CreateAdoSession();
                ICollection faktury = (ICollection)sesja.CreateObject("CDN.DokumentyHaMag", null);
                IDokumentHaMag fv = (IDokumentHaMag)faktury.AddNew(null);
                fv.TypDokumentu = 302;
                fv.Symbol = obj.DefDokumentu.Symbol;
                fv.Podmiot = podmiot;
                // Dates and due date are assigned only when present, so absent ones keep whatever
                // the new document starts with.
                if (obj.DataOperacji != null) fv.DataDok = obj.DataOperacji.Value;
                if (obj.DataWystawienia != null) fv.DataWys = obj.DataWystawienia.Value;
                if (obj.Termin.HasValue) fv.Termin = obj.Termin.Value;
                if (!String.IsNullOrEmpty(obj.FormaPlatnosci))
                {
                    var forma = Optima.GetFormaPlatnosci(obj.FormaPlatnosci, sesja);
                    // An unmatched payment form name is skipped without error.
                    if (forma != null)
                        fv.FormaPlatnosci = forma;
                }

                ICollection elementy = fv.Elementy;
                // One element per position; an empty Pozycje still yields a document with no
                // lines.
                foreach (var poz in obj.Pozycje)
                {
                    IElementHaMag e = (IElementHaMag)elementy.AddNew(null);
                    e.TowarNazwa = poz.NazwaTowaruUslugi;
                    e.Ilosc = poz.Ilosc;
                    e.Cena = poz.Netto;
                }
                sesja.Save();

                // ID and NumerPelny are read only after Save.
                IdFk = fv.ID.ToString();
                ReturnObject = fv.NumerPelny;
                AddEvent("Dodano fakturę numer: " + ReturnObject);
                return true;
            }
            catch (Exception ex)
            {
                // IdFk and ReturnObject are not touched here, so after a failure they keep values
                // from any earlier successful call.
                Error = ErrorText(ex);
                return false;
            }
        }


        event CreatorEventHandler ICreatorItem.CreatorEvent
        {
            add { base.CreatorEvent += value; }
            remove { base.CreatorEvent -= value; }
        }

    }
}
