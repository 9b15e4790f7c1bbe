/*
 * Holds calendar appointments and resources in two in-memory tables and moves them to and from the
 * program database. KalendarzDS defines the column layout. Each adapter names its database table,
 * its key column and the other columns, in the order used for SQL parameters. Fill reads every row
 * and marks it unchanged. Update walks the row states and sends one INSERT, UPDATE or DELETE per
 * changed row over a fresh connection, writing database keys back into inserted rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Meltalix.DB;
using NHibernate.Engine;

namespace Common.CRM.View
{
    /// <summary>
    /// Zbiór danych kalendarza: zdarzenia (tabela Appointments) i zasoby (tabela Resources) bazy
    /// programu, wypełniany i zapisywany przez adaptery z KalendarzDSTableAdapters.
    /// </summary>
    public class KalendarzDS : DataSet
    {
        public KalendarzDS()
        {
            DataSetName = "KalendarzDS";
            Appointments = new AppointmentsDataTable();
            Resources = new ResourcesDataTable();
            Tables.Add(Appointments);
            Tables.Add(Resources);
        }

        public AppointmentsDataTable Appointments { get; }

        public ResourcesDataTable Resources { get; }

        public class AppointmentsDataTable : DataTable
        {
            public AppointmentsDataTable() : base("Appointments")
            {
                var id = Columns.Add("UniqueID", typeof(int));
                // Nowe wiersze dostają tymczasowe klucze ujemne; baza nadaje właściwe przy zapisie.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
                Columns.Add("Type", typeof(int));
                Columns.Add("StartDate", typeof(DateTime));
                Columns.Add("EndDate", typeof(DateTime));
                Columns.Add("AllDay", typeof(bool));
                Columns.Add("Subject", typeof(string));
                Columns.Add("Location", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Status", typeof(int));
                Columns.Add("Label", typeof(int));
                Columns.Add("ResourceID", typeof(int));
                Columns.Add("ResourceIDs", typeof(string));
                Columns.Add("ReminderInfo", typeof(string));
                Columns.Add("RecurrenceInfo", typeof(string));
                Columns.Add("CustomField1", typeof(string));
                Columns.Add("CreateUser", typeof(string));
                Columns.Add("ClientId", typeof(int));
                Columns.Add("AppointmentType1", typeof(int));
            }
        }

        public class ResourcesDataTable : DataTable
        {
            public ResourcesDataTable() : base("Resources")
            {
                // Uses the same negative temporary keys as Appointments; here ID is the key and
                // UniqueID is an ordinary column.
                var id = Columns.Add("ID", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
                Columns.Add("UniqueID", typeof(int));
                Columns.Add("ResourceID", typeof(int));
                Columns.Add("ResourceName", typeof(string));
                Columns.Add("Color", typeof(int));
                Columns.Add("Image", typeof(byte[]));
                Columns.Add("CustomField1", typeof(string));
            }
        }
    }
}

namespace Common.CRM.View.KalendarzDSTableAdapters
{
    /// <summary>
    /// Wspólna część adapterów: połączenie z bazy programu (Settings.MOBEVODB_CS, sterownik bazy
    /// z fabryki NHibernate), odczyt całej tabeli i zapis zmienionych wierszy parametrami.
    /// </summary>
    public abstract class KalendarzTableAdapter : System.ComponentModel.Component
    {
        private readonly string tabela;
        private readonly string klucz;
        private readonly string[] kolumny;

        protected KalendarzTableAdapter(string tabela, string klucz, params string[] kolumny)
        {
            this.tabela = tabela;
            this.klucz = klucz;
            this.kolumny = kolumny;
        }

        /// <summary>
        /// The factory is cast to reach its dialect and connection provider, which the plain
        /// session factory interface does not expose.
        /// </summary>
        private static ISessionFactoryImplementor Fabryka => (ISessionFactoryImplementor)DbCore.SessionFactory;

        /// <summary>
        /// Any dialect other than PostgreSQL gets the OUTPUT INSERTED insert form.
        /// </summary>
        private static bool IsPostgres => Fabryka.Dialect is NHibernate.Dialect.PostgreSQLDialect;

        private DbConnection Polaczenie()
        {
            // The connection comes from the same driver NHibernate uses, so it matches the
            // program's database type. The MOBEVODB_CS setting is used when set, otherwise
            // DbCore's connection string.
            var conn = Fabryka.ConnectionProvider.Driver.CreateConnection();
            var cs = Properties.Settings.Default.MOBEVODB_CS;
            conn.ConnectionString = string.IsNullOrEmpty(cs) ? DbCore.ConnectionString : cs;
            // Returned already open; each caller disposes it.
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Aliases are double-quoted so result columns keep their exact case, such as UniqueID, and
        /// line up with the DataTable columns on Load. Unquoted names come back lower-cased on
        /// PostgreSQL.
        /// </summary>
        private static string Q(string name) => "\"" + name + "\"";

        /// <summary>Fill najpierw czyści tabelę (domyślnie tak).</summary>
        public bool ClearBeforeFill { get; set; } = true;

        public virtual int Fill(DataTable table)
        {
            using (var conn = Polaczenie())
            using (var cmd = conn.CreateCommand())
            {
                // The key is selected first, then each listed column under its own name, from the
                // whole table with no filter.
                cmd.CommandText = "SELECT " + klucz + " AS " + Q(klucz) + ", " +
                                  string.Join(", ", kolumny.Select(k => k + " AS " + Q(k))) + " FROM " + tabela;
                if (ClearBeforeFill)
                {
                    // With ClearBeforeFill off, loaded rows merge into the existing ones by
                    // primary key, because Load with OverwriteChanges replaces matching rows.
                    table.Clear();
                }
                using (var r = cmd.ExecuteReader())
                {
                    table.Load(r, LoadOption.OverwriteChanges);
                }
                // Marks every row Unchanged, so UpdateTable sends nothing for freshly loaded rows.
                table.AcceptChanges();
                // Counts all rows in the table, including any kept from before the fill.
                return table.Rows.Count;
            }
        }

        /// <summary>Zapisuje dodane, zmienione i usunięte wiersze tabeli; nowe dostają klucz z bazy.</summary>
        protected int UpdateTable(DataTable table)
        {
            int n = 0;
            using (var conn = Polaczenie())
            {
                // Rows are copied to a list first, so the loop does not enumerate the live
                // collection while inserted keys are written back.
                foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            n += Insert(conn, row);
                            break;
                        case DataRowState.Modified:
                            // Every listed column is written. The numbers @p0 onward follow the
                            // order of kolumny, matching the names Parametry creates, and the row
                            // is found by its original key value.
                            n += Wykonaj(conn, "UPDATE " + tabela + " SET " +
                                               string.Join(", ", kolumny.Select((k, i) => k + " = @p" + i)) +
                                               " WHERE " + klucz + " = @id", row, row[klucz, DataRowVersion.Original]);
                            break;
                        case DataRowState.Deleted:
                            // A deleted row only exposes its original version, so the key is read
                            // from there.
                            n += Wykonaj(conn, "DELETE FROM " + tabela + " WHERE " + klucz + " = @id", null, row[klucz, DataRowVersion.Original]);
                            break;
                    }
                }
            }
            return n;
        }

        private int Insert(DbConnection conn, DataRow row)
        {
            using (var cmd = conn.CreateCommand())
            {
                var wartosci = string.Join(", ", kolumny.Select((k, i) => "@p" + i));
                cmd.CommandText = IsPostgres
                    ? "INSERT INTO " + tabela + " (" + string.Join(", ", kolumny) + ") VALUES (" + wartosci + ") RETURNING " + klucz
                    : "INSERT INTO " + tabela + " (" + string.Join(", ", kolumny) + ") OUTPUT INSERTED." + klucz + " VALUES (" + wartosci + ")";
                Parametry(cmd, row);
                // The key the database assigns replaces the temporary negative one: a new
                // appointment with UniqueID -1 gets the value returned by RETURNING or OUTPUT
                // INSERTED.
                var id = Convert.ToInt32(cmd.ExecuteScalar());
                row[klucz] = id;
                // Counts 1 per insert, while UPDATE and DELETE add the driver's affected-row
                // count.
                return 1;
            }
        }

        private int Wykonaj(DbConnection conn, string sql, DataRow row, object id)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                // DELETE passes no row, so only @id is added.
                if (row != null)
                {
                    Parametry(cmd, row);
                }
                var p = cmd.CreateParameter();
                p.ParameterName = "@id";
                p.Value = id;
                cmd.Parameters.Add(p);
                return cmd.ExecuteNonQuery();
            }
        }

        private void Parametry(DbCommand cmd, DataRow row)
        {
            for (int i = 0; i < kolumny.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                var col = row.Table.Columns[kolumny[i]];
                // Int, bool, DateTime and byte[] columns map to their own database types, with
                // DateTime sent as DateTime2; every other column, such as the string ones, is sent
                // as String.
                p.DbType = col.DataType == typeof(int) ? DbType.Int32
                    : col.DataType == typeof(bool) ? DbType.Boolean
                    : col.DataType == typeof(DateTime) ? DbType.DateTime2
                    : col.DataType == typeof(byte[]) ? DbType.Binary
                    : DbType.String;
                p.Value = row[kolumny[i]] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
        }
    }

    public class AppointmentsTableAdapter : KalendarzTableAdapter
    {
        public AppointmentsTableAdapter()
            : base("Appointments", "UniqueID", "Type", "StartDate", "EndDate", "AllDay", "Subject", "Location", "Description",
                "Status", "Label", "ResourceID", "ResourceIDs", "ReminderInfo", "RecurrenceInfo", "CustomField1", "CreateUser",
                "ClientId", "AppointmentType1")
        {
        }

        /// <summary>
        /// Both overloads save only the appointments table; resources are saved through
        /// ResourcesTableAdapter.
        /// </summary>
        public int Update(KalendarzDS dataSet) => UpdateTable(dataSet.Appointments);

        public int Update(KalendarzDS.AppointmentsDataTable table) => UpdateTable(table);
    }

    public class ResourcesTableAdapter : KalendarzTableAdapter
    {
        public ResourcesTableAdapter()
            : base("Resources", "ID", "UniqueID", "ResourceID", "ResourceName", "Color", "Image", "CustomField1")
        {
        }

        public int Update(KalendarzDS dataSet) => UpdateTable(dataSet.Resources);
    }
}
