/*
 * Casts the added object to KontrahentItem, adds it as a contractor through the logged-in
 * MojeBiuro program, and keeps the returned contractor along with its ID as text.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;

namespace Common.MojeBiuro.Creators
{
    /// <summary>
    /// Adds a contractor in MojeBiuro; ReturnObject holds the contractor the service returned.
    /// </summary>
    public class PodmiotMojeBiuroCreator : MojeBiuroBaseCreator
    {
        public PodmiotMojeBiuroCreator(IProgramFKClass program) : base(program)
        {
        }

        public override bool Create(IAddedObject add_object)
        {
            try
            {
                // A wrong object type throws here and ends in the catch, so the caller gets false
                // with Error.
                var knt = MojeBiuro.AddContractor((KontrahentItem)add_object);
                ReturnObject = knt;
                IdFk = knt.ID.ToString();
                return true;
            }
            catch (Exception ex)
            {
                // ReturnObject and IdFk keep their earlier values here because they are assigned
                // only after AddContractor returns.
                Error = ErrorText(ex);
                return false;
            }
        }
    }
}
