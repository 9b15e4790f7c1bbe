/*
 * Creates one contractor in Enova from a KontrahentEnovaItem and reports the outcome through the
 * base creator's ReturnObject and Error. Create checks the input type, opens a session it writes
 * to and rejects a code that already exists. It then adds the row and copies the name, contact,
 * tax and address fields inside a transaction, commits and saves. The new row's ID becomes
 * ReturnObject. Every exception is caught and turned into a false result, with the message in
 * Error.
 */
using System;
using Meltalix.Data.Interfaces;
using Soneta.Business;
using Soneta.CRM;
using Common.Enova.Logic.Classes;

namespace Common.Enova.Logic
{
    /// <summary>
    /// Generator Creatora do tworzenia kontrahenta w soneta
    /// </summary>
    public class PodmiotEnovaCreator : EnovaBaseCreator, ICreatorItem
    {
        public PodmiotEnovaCreator(IProgramFKClass program) : base(program) { }

        public override bool Create(IAddedObject add_object)
        {
            try
            {
                // The check is on the exact runtime type, so a class derived from
                // KontrahentEnovaItem is rejected too.
                if (add_object.GetType() != typeof(KontrahentEnovaItem))
                {
                    throw new Exception("Błędny typ danych. Prawidłowy to KontrahentEnovaItem");
                }

                KontrahentEnovaItem kontrahent = add_object as KontrahentEnovaItem;

                using (Session s = ((EnovaClass)Program).Enova.CreateSession(false, false))
                {
                    CRMModule cm = StaticsCRMModule.GetCRM(s);
                    Kontrahent k = new Kontrahent();

                    using (ITransaction t = s.Logout(true))
                    {
                        // A duplicate code throws before AddRow, CommitUI and Save are reached, so
                        // nothing is added and Create returns false.
                        Kontrahent find = cm.Kontrahenci.WgKodu[kontrahent.Akronim] as Kontrahent;
                        if (find != null)
                        {
                            throw new Exception(string.Format("Kontahent o kodzie {0} już istnieje.", kontrahent.Akronim));
                        }

                        cm.Kontrahenci.AddRow(k);
                        k.Nazwa = kontrahent.Nazwa;
                        k.EMAIL = kontrahent.Email;
                        // A null or empty NIP leaves the new row's NIP as it is. The other fields
                        // are copied unchanged, including empty values.
                        if (!string.IsNullOrEmpty(kontrahent.NIP))
                        {
                            k.NIP = kontrahent.NIP;
                        }
                        k.Kod = kontrahent.Akronim;
                        k.PESEL = kontrahent.PESEL;
                        k.Adres.KodPocztowyS = kontrahent.KodPocztowy;
                        k.Adres.Miejscowosc = kontrahent.Miejscowosc;
                        k.Adres.Ulica = kontrahent.Ulica;
                        k.Adres.NrDomu = kontrahent.NrDomu;
                        k.Adres.NrLokalu = kontrahent.NrLokalu;
                        k.Adres.Gmina = kontrahent.Gmina;
                        k.Adres.Poczta = kontrahent.Poczta;
                        k.Adres.Kraj = kontrahent.Kraj;
                        k.Adres.Powiat = kontrahent.Powiat;
                        k.Adres.Telefon = kontrahent.Telefon;

                        t.CommitUI();
                    }

                    s.Save();
                    // The ID is read after Save, once the row has been stored.
                    ReturnObject = k.ID;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                // Only one level of inner exception is added, joined to the outer message by a
                // newline.
                if (ex.InnerException != null)
                {
                    Error = Error + "\n" + ex.InnerException.Message;
                }
                return false;
            }

        }
    }
}
