using System.Collections.Generic;
using System.Data;
using System.Data.Sql;

namespace Meltalix.DB
{
    /// <summary>
    /// SQL Server instances that answer on the local network, as "server" or "server\instance".
    /// </summary>
    public static class SqlLocator
    {
        public static List<string> GetServers()
        {
            var servers = new List<string>();
            DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow row in table.Rows)
            {
                string instance = row["InstanceName"] as string;
                servers.Add(string.IsNullOrEmpty(instance) ? row["ServerName"].ToString() : row["ServerName"] + "\\" + instance);
            }
            return servers;
        }
    }
}
