/*
 * Creates a counterparty in the Sage Symfonia database from a KontrahentItem by saving a contact,
 * an element, the counterparty, an office address and a classification row, all linked by Guids.
 * Each row gets a fresh Guid before it is saved. The code then re-reads rows by Guid to learn
 * database-assigned ids and writes those ids back into rows saved earlier. On success the new
 * counterparty id is placed in ReturnObject. On any exception inside the try block it removes the
 * rows it built, matched by Guid, and stores the message in Error.
 */
namespace Common.Symfonia.Creators
{
    using Meltalix.Data.Interfaces;
    using Meltalix.Data.Items;

    using System;
    using Common.Sage.DB.Model;
    using Common.Sage.DB;
    using System.Linq;

    public class PodmiotSageSymfoniaCreator : SageSymfoniaBaseCreator, ICreatorItem
    {
        public PodmiotSageSymfoniaCreator(IProgramFKClass program) : base(program)
        {
        }


        public override bool Create(IAddedObject add_object)
        {
            // The cast sits outside the try block, so an object of another type throws to the
            // caller instead of being reported through Error.
            var kontrachent = (KontrahentItem)add_object;

            // These are declared before the try block so the catch block can tell which rows were
            // built and needs to remove them.
            STContacts tContacts = null;
            STElements sTElements = null;
            Sage.DB.Model.Kontrahent kontrahent = null;
            OfficeAddresses officeAddress = null;
            STClassif classfication = null;

            try
            {
                int IdKontrahenta = 0;

                tContacts = new STContacts
                {
                    Guid=Guid.NewGuid()
                };
                DbCore.Save(tContacts);

                sTElements = new STElements
                {
                    Shortcut = kontrachent.Akronim,
                    Title = kontrachent.Nazwa,
                    Active = true,
                    ElementKindId = DbCore.GetKontrahentElemKind(),
                    AccountNo = "",
                    Position = -1,
                    Guid = Guid.NewGuid()

                };
                DbCore.Save(sTElements);

                kontrahent = new Sage.DB.Model.Kontrahent
                {
                    Guid = Guid.NewGuid(),
                    Shortcut = kontrachent.Akronim,
                    Name = kontrachent.Nazwa.Replace("\"",""),
                };

                // A name longer than 150 characters keeps its first 149. For example, 160
                // characters become 149. A null Nazwa already throws at Replace and goes to the
                // catch block.
                if (kontrahent.Name.Length > 150)
                {
                    kontrahent.Name = kontrahent.Name.Substring(0, 149);
                }    

                // The same trimming applies to the shortcut: anything over 50 characters keeps its
                // first 49.
                if (kontrahent.Shortcut.Length > 50)
                {
                    kontrahent.Shortcut = kontrahent.Shortcut.Substring(0, 49);
                }

                kontrahent.NIP = kontrachent.NIP;
                kontrahent.REGON = kontrachent.Regon ?? "";
                kontrahent.ContactGuid = tContacts.Guid;
                kontrahent.VATPayerActive = true;

                // ElementId is assigned by the database, so it is found by scanning saved elements
                // for this Guid. If no match exists, First throws and the rows are rolled back.
                sTElements.ElementId = DbCore.GetList<STElements>().First(x => x.Guid == sTElements.Guid).ElementId;
                kontrahent.MainElement = sTElements.Guid;

                DbCore.Save(kontrahent);

                // If the database assigns id 42, the element gets Position 42 and AccountNo "42"
                // before it is updated.
                IdKontrahenta = DbCore.GetList<Sage.DB.Model.Kontrahent>().First(x => x.Guid == kontrahent.Guid).Id;
                sTElements.Position = IdKontrahenta;
                sTElements.AccountNo = IdKontrahenta.ToString();

                DbCore.Update(sTElements);

                officeAddress = new OfficeAddresses
                {
                    Guid = Guid.NewGuid(),
                    Street = kontrachent.Ulica ?? "",
                    Place = kontrachent.Miejscowosc ?? "",
                    HouseNo = kontrachent.NrDomu ?? "",
                    ApartmentNo = kontrachent.NrLokalu ?? "",
                    PostCode = kontrachent.KodPocztowy ?? "",
                    ContactGuid = tContacts.Guid
                };

                DbCore.Save(officeAddress);

                // The contact's Id is read back so that Update can target the saved row when
                // linking its main address.
                tContacts.Id = DbCore.GetList<STContacts>().First(x => x.Guid == tContacts.Guid).Id;
                tContacts.MainPostOfficeAddress = officeAddress.Guid;

                DbCore.Update(tContacts);

                classfication = new STClassif
                {
                    Guid = Guid.NewGuid(),
                    ElementId = kontrahent.Guid,
                };

                DbCore.Save(classfication);

                ReturnObject = IdKontrahenta;
                return true;
            }
            catch(Exception ex)
            {
                // Each row is looked up again by its Guid, so a row that was built but never saved
                // is looked up as missing rather than removed by reference.
                if (kontrahent != null)
                {
                    DbCore.Remove(DbCore.GetList<Sage.DB.Model.Kontrahent>().FirstOrDefault(x => x.Guid == kontrahent.Guid));
                }

                if (tContacts != null)
                {
                    DbCore.Remove(DbCore.GetList<STContacts>().FirstOrDefault(x => x.Guid == tContacts.Guid));
                }

                if (sTElements != null)
                {
                    DbCore.Remove(DbCore.GetList<STElements>().FirstOrDefault(x => x.Guid == sTElements.Guid));
                }

                if (officeAddress != null)
                {
                    DbCore.Remove(DbCore.GetList<OfficeAddresses>().FirstOrDefault(x => x.Guid == officeAddress.Guid));
                }

                if(classfication != null)
                {
                    DbCore.Remove(DbCore.GetList<STClassif>().FirstOrDefault(x => x.Guid == classfication.Guid));
                }

                Error = ex.Message;

                return false;
            }
        }

        #region ICreatorItem
        /// <summary>
        /// These explicit ICreatorItem members forward to the base-class members of the same name.
        /// </summary>
        string ICreatorItem.Error { get { return Error; } }

        string ICreatorItem.ErrorSource { get { return ErrorSource; } }

        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            return CreateAsync(add_object);
        }

        IProgramFKClass ICreatorItem.Program { get { return Program; } }

        event CreatorEventHandler ICreatorItem.CreatorEvent
        {
            add
            {
                CreatorEvent += value;
            }

            remove
            {
                CreatorEvent -= value;
            }
        }

        #endregion
    }
}
