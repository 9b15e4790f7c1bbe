/*
 * Saves a VAT register entry without a decree and can link it both ways to another register entry.
 * When the input has no contractor id, Create first looks up the contractor and fills its id and
 * any empty address fields from the found record. It then has the program build the entry,
 * publishes the new id through ReturnObject and IdFk, and calls DodajPowiazania twice to make the
 * link. Failures are logged and returned as false, with Error and ErrorSource set.
 */
using System;
using System.Linq;
using Meltalix.Data.Interfaces;
using Common.Insert.DB.V173;
using System.Data.Entity;
using System.Data.Entity.Validation;

namespace Common.Insert.Creators
{
    public class RejestrVatInsertCretor : InsertBaseCreator, ICreatorItem
    {
        public RejestrVatInsertCretor(IProgramFKClass program)
            : base(program)
        {
        }



        #region ICreatorItem
        /// <summary>
        /// Returns true once the entry is saved. Link failures inside DodajPowiazania do not change
        /// that result and show up only in Error.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {
            try
            {
                var rvat = (Common.Insert.Classes.RejestrVatInsertItem)add_object;

                //pobranie kontrahenta
                if (rvat.Podmiot.ID == 0)
                {
                    var akh = string.IsNullOrEmpty(rvat.Podmiot.NIP) ?
                        (Program as InsertClass).GetKontrahentBySymbol(rvat.Podmiot.Akronim) : (Program as InsertClass).GetKontrahent(rvat.Podmiot.NIP);
                    if (akh == null)
                    {
                        throw new Exception(Meltalix.Lang.MainLang.customer_no_database_fk);
                    }

                    rvat.Podmiot.ID = akh.adr_IdObiektu;

                    // Only empty fields are filled, so values already given in the input take
                    // precedence over the database record.
                    if (string.IsNullOrEmpty(rvat.Podmiot.Nazwa))
                    {
                        rvat.Podmiot.UstawNazwe(akh.adr_NazwaPelna);
                    }
                    if (string.IsNullOrEmpty(rvat.Podmiot.Ulica))
                    {
                        rvat.Podmiot.Ulica = akh.adr_Ulica;
                    }
                    if (string.IsNullOrEmpty(rvat.Podmiot.Miejscowosc))
                    {
                        rvat.Podmiot.Miejscowosc = akh.adr_Miejscowosc;
                    }
                    if (string.IsNullOrEmpty(rvat.Podmiot.KodPocztowy))
                    {
                        rvat.Podmiot.KodPocztowy = akh.adr_Kod;
                    }
                    if (string.IsNullOrEmpty(rvat.Podmiot.NrDomu))
                    {
                        rvat.Podmiot.NrDomu = akh.adr_NrDomu;
                    }
                    if (string.IsNullOrEmpty(rvat.Podmiot.NrLokalu))
                    {
                        rvat.Podmiot.NrLokalu = akh.adr_NrLokalu;
                    }
                }

                string err;
                var ev = (Program as InsertClass).CreateEwidObject(rvat, out err);
                Error = err;
                if (ev == null)
                {
                    return false;
                }

                ReturnObject = ev.ev_Id;


                IdFk = ev.ev_Id.ToString();

                // Links both ways: the existing entry gets the new id, then the new entry gets the
                // existing id.
                if (rvat.DodajPowiazania)
                {
                    DodajPowiazania(rvat.PowiazaniaId, IdFk);
                    DodajPowiazania(IdFk, rvat.PowiazaniaId);
                }

                return true;
            }
            catch (DbEntityValidationException ex)
            {
                // Appends one message per invalid property to whatever CreateEwidObject left in
                // Error.
                foreach (var eve in ex.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Error += string.Format("Nazwa atrybutu: \"{0}\", błąd: \"{1}\"", ve.PropertyName, ve.ErrorMessage);
                    }
                }
                Common.Core.ErrorsLog.AddErrorLog(ex);
                return false;
            }
            catch (System.Data.Entity.Core.EntityException ex)
            {
                Error = "Błąd zapisu dokumentu do Programu księgowego:\nTreść błędu \n" + ex.Message;
                if (ex.InnerException != null)
                {
                    ErrorSource = "#1: " + ex.InnerException.Message;
                    ErrorSource = ErrorSource + "\n" + ex.InnerException.Source;
                }
                Common.Core.ErrorsLog.AddErrorLog(ex);
                return false;
            }
            catch (Exception ex)
            {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                Error = "Błąd dodawania dokumentu do Programu księgowego:\nTreść błędu \n" + ex.Message;
                if (ex.InnerException != null)
                {
                    ErrorSource = "\n#1: " + ex.InnerException.Message;

                    ErrorSource = ErrorSource + "\n\n" + ex.InnerException.Source;
                    if (ex.InnerException.InnerException != null)
                    {
                        ErrorSource = ErrorSource + "\n#2: " + ex.InnerException.InnerException.Message;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Sets ev_IdDokVAT on the entry with the given id. A non-numeric id, a missing entry or a
        /// failed save is logged, copied into Error and returned as false.
        /// </summary>
        public bool DodajPowiazania(string id, string id_pow)
        {
            try
            {
                int _id = Convert.ToInt32(id);
                using (Entities fk = new Entities(Insert.ConnectionString))
                {
                    /// pobranie ewidencji vat
                    var ev = fk.vat__EwidVAT.FirstOrDefault(q => q.ev_Id == _id);
                    if (ev == null)
                    {
                        throw new Exception(Meltalix.Lang.MainLang.RegisterVatNoFound + id.ToString());
                    }
                    ev.ev_IdDokVAT = Convert.ToInt32(id_pow);
                    fk.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                Error = ex.Message;
                return false;
            }
        }

        #region ICreatorItem Members

        string ICreatorItem.Error
        {
            get { return Error; }
        }

        string ICreatorItem.ErrorSource
        {
            get { return ErrorSource; }
        }

        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            // Calls the inherited CreateAsync; the explicit implementation cannot be reached by
            // its simple name, so this does not recurse.
            var res = CreateAsync(add_object);
            return res;
        }


        IProgramFKClass ICreatorItem.Program
        {
            get { return Program; }
        }


        event Meltalix.Data.Items.CreatorEventHandler ICreatorItem.CreatorEvent
        {
            add { CreatorEvent += value; }
            remove { CreatorEvent -= value; }
        }

        #endregion
        #endregion
    }
}
