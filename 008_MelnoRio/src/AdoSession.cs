using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MelnoRio
{
    /// <summary>
    /// Stand-in for the Optima host program's session (the host is a COM server with a SQL
    /// database; neither runs here). A session works on one company database of the ADODB
    /// stand-in. CreateObject finds the class registered under the ProgId (ProgIdAttribute, as COM
    /// does) in the loaded stand-in libraries; such a class names its table in a public static
    /// field Tabela and is bound to one row through IInitializeRS. Save writes every object the
    /// session handed out (new rows are added, changed ones are already in their table) and
    /// commits the changed databases to their files.
    /// </summary>
    public class AdoSession : ISession, IAdoSession
    {
        private readonly List<ISaveable> obiekty = new List<ISaveable>();

        public ILogin Login { get; }

        public ADODB.Connection Connection { get; }

        public ADODB.Connection ConfigConnection { get; }

        public AdoSession(ILogin login, string database, string configDatabase)
        {
            Login = login;
            Connection = new ADODB.Connection(database);
            ConfigConnection = new ADODB.Connection(configDatabase);
        }

        public object CreateObject(string progId, object where = null)
        {
            Type type = FindType(progId);
            FieldInfo pole = type.GetField("Tabela", BindingFlags.Public | BindingFlags.Static);
            if (pole == null)
            {
                // an object over no one table (it reads the session's database itself)
                object o = Activator.CreateInstance(type);
                ((IInitializeSession)o).InitializeSession(this);
                return o;
            }
            string tabela = (string)pole.GetValue(null);
            ADODB.Connection cn = tabela.StartsWith("CDN_KNF", StringComparison.OrdinalIgnoreCase) ? ConfigConnection : Connection;
            DataTable table = cn.Tabela(tabela.Replace("CDN_KNF.", "CDN."));
            if (where == null)
            {
                // a class may name its own collection type (TypKolekcji, built like Kolekcja)
                FieldInfo k = type.GetField("TypKolekcji", BindingFlags.Public | BindingFlags.Static);
                if (k != null)
                    return Activator.CreateInstance((Type)k.GetValue(null), this, type, table);
                return new Kolekcja(this, type, table);
            }
            // a class whose callers filter on other column names maps the filter (Filtr)
            MethodInfo filtr = type.GetMethod("Filtr", BindingFlags.Public | BindingFlags.Static);
            if (filtr != null)
                where = filtr.Invoke(null, new object[] { Convert.ToString(where) });
            DataRow row;
            try
            {
                row = table.Select(Convert.ToString(where)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new COMException(ex.Message);
            }
            if (row == null)
                throw new COMException("Nie znaleziono obiektu " + progId + " (" + where + ").");
            return Bind(type, table, row, InitializeType.itLoad);
        }

        public object Bind(Type type, DataTable table, DataRow row, InitializeType reason)
        {
            object o = Activator.CreateInstance(type);
            ((IInitializeSession)o).InitializeSession(this);
            ((IInitializeRS)o).InitializeRS(ADODB.Connection.Wiersz(table, row), reason, string.Empty, null);
            if (o is ISaveable s && !obiekty.Contains(s))
                obiekty.Add(s);
            return o;
        }

        /// <summary>Writes the objects of this session.</summary>
        public void Save()
        {
            foreach (ISaveable s in obiekty.ToList())
                s.OnSave(SaveType.stUpdate);
            foreach (ISaveable s in obiekty.ToList())
                s.OnSave(SaveType.stComplete);
            ADODB.Connection.ZapiszZmiany();
        }

        private static Type FindType(string progId)
        {
            Type t = Search(progId);
            if (t != null)
                return t;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in Directory.GetFiles(dir, "*.dll").Where(x => Path.GetFileName(x).StartsWith("CDN") || Path.GetFileName(x).StartsWith("OP_")))
            {
                try { Assembly.LoadFrom(f); } catch { }
            }
            t = Search(progId);
            if (t == null)
                throw new COMException("Klasa o identyfikatorze " + progId + " nie jest zarejestrowana.");
            return t;
        }

        private static Type Search(string progId)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                foreach (Type t in types)
                {
                    var p = t.GetCustomAttribute<ProgIdAttribute>();
                    if (p != null && string.Equals(p.Value, progId, StringComparison.OrdinalIgnoreCase))
                        return t;
                }
            }
            return null;
        }
    }

    public interface IAdoCollection : ICollection
    {
    }

    /// <summary>The objects of one table (a session collection); AddNew binds a new object to a new row.</summary>
    public class Kolekcja : IAdoCollection
    {
        private readonly AdoSession sesja;
        private readonly Type type;
        private readonly DataTable table;

        public Kolekcja(AdoSession sesja, Type type, DataTable table)
        {
            this.sesja = sesja;
            this.type = type;
            this.table = table;
        }

        public int Count => table.Rows.Count;

        public object AddNew(object vKey)
        {
            return sesja.Bind(type, table, table.NewRow(), InitializeType.itNew);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (DataRow r in table.Rows.Cast<DataRow>().ToList())
                yield return sesja.Bind(type, table, r, InitializeType.itLoad);
        }
    }

    /// <summary>A session as the callers that cast to it use it: objects by ProgId, save of what was changed.</summary>
    public interface IAdoSession
    {
        object CreateObject(string progId, object where = null);
        void Save();
    }
}
