/*
 * Maps one record of the Logs table: who ran it (UserLogin), when (ExecDate), which table it
 * touched and the query text.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "Logs")]
    public class Logs : EntityCore
    {
        [Property(NotNull =true, Length =100)]
        public virtual string UserLogin { get; set; }
        [Property(NotNull =true)]
        public virtual DateTime ExecDate { get; set; }
        [Property(NotNull =true, Length =200)]
        public virtual string TableName { get; set; }
        /// <summary>
        /// The length is set far above the other columns so that long query text fits.
        /// </summary>
        [Property(Length =999999)]
        public virtual string Query { get; set; }

        public Logs()
        {
        }
    }
}
