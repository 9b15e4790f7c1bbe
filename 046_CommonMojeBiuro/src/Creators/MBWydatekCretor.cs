/*
 * Casts the added object to Expense and sends it through the logged-in MojeBiuro program, keeping
 * the returned id both as the object and as text.
 */
using Common.MojeBiuro.Class;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;

namespace Common.MojeBiuro.Creators
{
    /// <summary>
    /// Sends a purchase (Expense) to MojeBiuro; ReturnObject holds the new expense id.
    /// </summary>
    public class MBWydatekCretor : MojeBiuroBaseCreator
    {
        public MBWydatekCretor(IProgramFKClass program) : base(program)
        {
        }

        public override bool Create(IAddedObject add_object)
        {
            try
            {
                // A wrong object type fails this cast and is caught below like a service error, so
                // the caller sees only false and Error.
                var id = MojeBiuro.AddExpense((Expense)add_object);
                ReturnObject = id;
                IdFk = id.ToString();
                return true;
            }
            catch (Exception ex)
            {
                // ReturnObject and IdFk are set only on success, so after a failure they keep
                // their earlier values.
                Error = ErrorText(ex);
                return false;
            }
        }
    }
}
