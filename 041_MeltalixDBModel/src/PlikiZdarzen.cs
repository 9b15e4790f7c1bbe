/*
 * Maps PlikiZdarzen rows: file bytes and an optional AppoitmentID.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "PlikiZdarzen")]
    public class PlikiZdarzen : EntityCore
    {
        /// <summary>
        /// Bracketed, because FILE is a reserved word in T-SQL.
        /// </summary>
        [Property(Column = "[File]")]
        public virtual byte[] File { get; set; }
        [Property]
        public virtual int? AppoitmentID { get; set; }

        public PlikiZdarzen()
        {
        }
    }
}
