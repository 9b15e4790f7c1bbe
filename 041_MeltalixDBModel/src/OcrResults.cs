/*
 * Maps one row of OcrResults: two result strings of up to 200 characters and a ThreadNr, keyed to
 * a DaneFakturyID.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "OcrResults")]
    public class OcrResults : EntityCore
    {
        /// <summary>
        /// A plain int id rather than a mapped association, so NHibernate never loads the
        /// referenced entity.
        /// </summary>
        [Property(NotNull = true)]
        public virtual int DaneFakturyID { get; set; }
        [Property(NotNull = true, Length =200)]
        public virtual string Result { get; set; }
        [Property(NotNull = true, Length =200)]
        public virtual string ResultTxt { get; set; }
        [Property(NotNull = true)]
        public virtual int ThreadNr { get; set; }

        public OcrResults()
        {
        }
    }
}
