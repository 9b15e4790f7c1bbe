namespace Common.Insert.DB.V173
{
    public partial class Entities
    {
        /// <summary>The ADO.NET provider of GT's database (SQL Server).</summary>
        public static string GetProviderName()
        {
            return "System.Data.SqlClient";
        }

        /// <summary>The model's metadata for an entity connection string.</summary>
        public static string GetModelName()
        {
            return "res://*/V173.InsertModel.csdl|res://*/V173.InsertModel.ssdl|res://*/V173.InsertModel.msl";
        }
    }
}
