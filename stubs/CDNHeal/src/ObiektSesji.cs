// Stand-in for the Optima host program's session objects (CDNHeal and the other CDN* interops):
// the common part. An object is one row of a table of the company database (ADODB stand-in);
// its properties read that row's columns, changes are kept until the session's Save, which
// writes them (a new object gets the next number in its key column and joins its table).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using MelnoRio;

namespace CDNHeal
{
    public abstract class ObiektSesji : IInitializeSession, IInitializeRS, ISaveable, ISessionable
    {
        private readonly Dictionary<string, object> zmiany = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private DataTable tabela;
        private DataRow wiersz;
        private bool nowy;

        protected AdoSession Sesja { get; private set; }

        /// <summary>The key column (its number is the object's ID).</summary>
        protected abstract string Klucz { get; }

        public int ROSaveMode { get; set; }

        public SessionType InitializeSession(ISession pSession)
        {
            Sesja = (AdoSession)pSession;
            return SessionType.stAdoSession;
        }

        public void InitializeRS(ADODB.Recordset pRS, InitializeType _iReason, string _sPrefix, MelnoRio.ICollection _pCollection)
        {
            wiersz = pRS.AktualnyWiersz;
            tabela = wiersz.Table;
            nowy = _iReason == InitializeType.itNew;
            if (nowy)
                OnNew();
        }

        /// <summary>Sets a new object's starting values.</summary>
        protected virtual void OnNew() { }

        public virtual void OnSave(SaveType _iAction)
        {
            if (_iAction != SaveType.stUpdate)
                return;
            ResolveLinks();
            if (nowy && !zmiany.ContainsKey(Klucz))
            {
                int max = 0;
                if (tabela.Columns.Contains(Klucz))
                    max = tabela.Rows.Cast<DataRow>().Where(r => !r.IsNull(Klucz)).Select(r => Convert.ToInt32(r[Klucz])).DefaultIfEmpty(0).Max();
                zmiany[Klucz] = max + 1;
            }
            if (zmiany.Count == 0 && !nowy)
                return;
            foreach (var kv in zmiany)
                if (!tabela.Columns.Contains(kv.Key))
                    tabela.Columns.Add(kv.Key, kv.Value == null ? typeof(string) : kv.Value.GetType());
            DataRow r = wiersz;
            if (nowy)
            {
                // the row was made before the columns added since: make it again
                r = tabela.NewRow();
            }
            foreach (var kv in zmiany)
                r[kv.Key] = kv.Value ?? DBNull.Value;
            if (nowy)
            {
                tabela.Rows.Add(r);
                wiersz = r;
                nowy = false;
            }
            zmiany.Clear();
        }

        protected object Get(string kolumna)
        {
            if (zmiany.TryGetValue(kolumna, out object v))
                return v;
            if (wiersz == null || !tabela.Columns.Contains(kolumna))
                return null;
            try
            {
                return wiersz.IsNull(kolumna) ? null : wiersz[kolumna];
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected string GetString(string kolumna) => Convert.ToString(Get(kolumna), CultureInfo.InvariantCulture) ?? string.Empty;

        protected int GetInt(string kolumna) => Get(kolumna) == null ? 0 : Convert.ToInt32(Get(kolumna), CultureInfo.InvariantCulture);

        protected decimal GetDecimal(string kolumna) => Get(kolumna) == null ? 0m : Convert.ToDecimal(Get(kolumna), CultureInfo.InvariantCulture);

        protected DateTime GetDate(string kolumna) => Get(kolumna) == null ? DateTime.MinValue : Convert.ToDateTime(Get(kolumna), CultureInfo.InvariantCulture);

        protected void Set(string kolumna, object wartosc)
        {
            zmiany[kolumna] = wartosc;
        }

        public int ID => GetInt(Klucz);

        /// <summary>The object of another table named by its id in this row's column.</summary>
        protected object Ref(string progId, string kluczObcy, string kolumna)
        {
            if (zmiany.TryGetValue(kolumna, out object v) && v is ObiektSesji o)
                return o;
            int id = GetInt(kolumna);
            if (id == 0)
                return null;
            try
            {
                return Sesja.CreateObject(progId, kluczObcy + "=" + id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Links another object (its id is written at Save, when a new one has it).</summary>
        protected void SetRef(string kolumna, object obiekt)
        {
            linki[kolumna] = obiekt as ObiektSesji;
            zmiany[kolumna] = obiekt;
        }

        private readonly Dictionary<string, ObiektSesji> linki = new Dictionary<string, ObiektSesji>(StringComparer.OrdinalIgnoreCase);

        private void ResolveLinks()
        {
            foreach (var kv in linki)
                zmiany[kv.Key] = kv.Value == null ? 0 : kv.Value.ID;
            linki.Clear();
        }

        /// <summary>The rows of another table that name this object in their column fk.</summary>
        protected MelnoRio.ICollection Dzieci(Type typ, string tabela, string fk)
        {
            return new Podrzedne(this, typ, Sesja.Connection.Tabela(tabela), fk);
        }

        // Public: callers reach AddNew/Delete through dynamic (vat.KodyJPK.AddNew), which binds only
        // to members of an accessible type.
        public class Podrzedne : MelnoRio.ICollection
        {
            private readonly ObiektSesji rodzic;
            private readonly Type typ;
            private readonly DataTable tabela;
            private readonly string fk;
            private readonly List<object> nowe = new List<object>();

            public Podrzedne(ObiektSesji rodzic, Type typ, DataTable tabela, string fk)
            {
                this.rodzic = rodzic; this.typ = typ; this.tabela = tabela; this.fk = fk;
            }

            private IEnumerable<DataRow> Wiersze => tabela.Columns.Contains(fk) && rodzic.ID != 0
                ? tabela.Rows.Cast<DataRow>().Where(r => !r.IsNull(fk) && Convert.ToInt32(r[fk]) == rodzic.ID)
                : Enumerable.Empty<DataRow>();

            public int Count => Wiersze.Count() + nowe.Count;

            /// <summary>The child whose row matches the filter (row filter syntax), null when none.</summary>
            public object this[object filtr]
            {
                get
                {
                    DataRow r = tabela.Select(Convert.ToString(filtr)).FirstOrDefault(x => Wiersze.Contains(x));
                    return r == null ? null : rodzic.Sesja.Bind(typ, tabela, r, InitializeType.itLoad);
                }
            }

            public object AddNew(object vKey)
            {
                var o = (ObiektSesji)rodzic.Sesja.Bind(typ, tabela, tabela.NewRow(), InitializeType.itNew);
                o.SetRef(fk, rodzic);
                nowe.Add(o);
                return o;
            }

            /// <summary>Removes the object's row (at once, in the file too; new objects are dropped before Save).</summary>
            public void Delete(object obiekt)
            {
                var o = (ObiektSesji)obiekt;
                nowe.Remove(o);
                if (!o.nowy && o.wiersz.RowState != DataRowState.Detached)
                    o.wiersz.Delete();
                ADODB.Connection.ZapiszZmiany();
                tabela.AcceptChanges();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                foreach (DataRow r in Wiersze.ToList())
                    yield return rodzic.Sesja.Bind(typ, tabela, r, InitializeType.itLoad);
                foreach (ObiektSesji o in nowe.ToList())
                    if (o.nowy)
                        yield return o;
            }
        }
    }
}

namespace CDNHeal
{
    public interface Waluty : MelnoRio.IAdoCollection { }

    public class WalutyClass : MelnoRio.Kolekcja, Waluty
    {
        public WalutyClass(MelnoRio.AdoSession sesja, System.Type type, System.Data.DataTable table) : base(sesja, type, table) { }
    }

    public partial class WalutaClass
    {
        public static readonly System.Type TypKolekcji = typeof(WalutyClass);
    }
}
