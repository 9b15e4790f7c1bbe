// Stand-in for ADODB.Recordset: the rows a SELECT returned from the in-memory databases, walked
// with MoveNext/MoveFirst, read through Fields.
using System;
using System.Data;

namespace ADODB
{
    public class Recordset
    {
        private DataTable table = new DataTable();
        private int position;

        public Fields Fields { get; }

        public Recordset()
        {
            Fields = new Fields(this);
        }

        /// <summary>
        /// CursorType, LockType and Options are ignored. Unlike ADO, every recordset here is a
        /// read-only copy of the whole result.
        /// </summary>
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, int Options = -1)
        {
            var cn = ActiveConnection as Connection;
            if (cn == null || cn.State == 0)
                throw new InvalidOperationException("Połączenie jest zamknięte.");
            Load(SqlEngine.Select(cn, Convert.ToString(Source)));
        }

        private DataRow single;

        internal void Load(DataTable t, DataRow row)
        {
            table = t;
            single = row;
            position = 0;
        }

        internal void Load(DataTable t)
        {
            single = null;
            table = t;
            position = 0;
        }

        internal DataTable Table => table;

        /// <summary>The current row (the Optima stand-in's objects are bound to it).</summary>
        public DataRow AktualnyWiersz => Current;

        internal DataRow Current => single != null ? (position == 0 ? single : null) : position >= 0 && position < table.Rows.Count ? table.Rows[position] : null;

        /// <summary>
        /// Always the real count, where ADO gives -1 for a forward-only cursor.
        /// </summary>
        public int RecordCount => single != null ? 1 : table.Rows.Count;

        public bool EOF => position >= RecordCount;

        public bool BOF => position < 0 || table.Rows.Count == 0;

        /// <summary>
        /// At EOF this does nothing, where ADO raises an error.
        /// </summary>
        public void MoveNext() { if (position < RecordCount) position++; }

        public void MoveFirst() { position = 0; }
    }

    public class Fields
    {
        private readonly Recordset rs;

        internal Fields(Recordset rs) { this.rs = rs; }

        public int Count => rs.Table.Columns.Count;

        public Field this[object index]
        {
            get
            {
                DataColumn c = index is string s ? rs.Table.Columns[s] : rs.Table.Columns[Convert.ToInt32(index)];
                if (c == null)
                    throw new IndexOutOfRangeException("Nie ma pola " + index);
                return new Field(rs, c);
            }
        }
    }

    public class Field
    {
        private readonly Recordset rs;
        private readonly DataColumn column;

        internal Field(Recordset rs, DataColumn column) { this.rs = rs; this.column = column; }

        public string Name => column.ColumnName;

        public object Value
        {
            get
            {
                DataRow r = rs.Current;
                if (r == null)
                    throw new InvalidOperationException("Bieżący rekord nie istnieje (BOF/EOF).");
                return r[column];
            }
        }
    }
}
