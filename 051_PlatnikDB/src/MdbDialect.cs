using NHibernate.JetDriver;
using NHibernate.SqlCommand;

namespace Platnik.DB
{
    public class MdbDialect : JetDialect
    {
        public override bool SupportsLimit => true;
        /// <summary>
        /// Claims limit support but returns the query unchanged, so paged queries against Access
        /// bring back every row and any trimming has to happen on the client.
        /// </summary>
        public override SqlString GetLimitString(SqlString queryString, SqlString offset, SqlString limit)
        {
            return queryString;
        }
    }
}
