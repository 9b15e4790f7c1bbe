using NHibernate.JetDriver;
using NHibernate.SqlCommand;

namespace Platnik.DB
{
    public class MdbDialect : JetDialect
    {
        public override bool SupportsLimit => true;
        public override bool SupportsLimitOffset => false;
        /// <summary>
        /// Claims limit support but returns the query unchanged, so paged queries against Access
        /// bring back every row and any trimming has to happen on the client. Offsets are not claimed,
        /// so NHibernate skips the rows before the first result itself.
        /// </summary>
        public override SqlString GetLimitString(SqlString queryString, SqlString offset, SqlString limit)
        {
            return queryString;
        }
    }
}
