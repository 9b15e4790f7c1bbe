// Stand-in for enova (Soneta.Business.App): where its databases live between programs. Each
// database is a JSON file <folder>/<database>.json (folder: the environment variable
// ENOVA_DATA_DIR, else <temp>/enova): its operators with their passwords, its configuration
// objects, the next row ID, and its tables by name, each a list of rows. A row is an object with
// "$typ" (its class, e.g. Soneta.CRM.Kontrahent), "ID" and its fields by name; a field naming
// another row holds {"$ref": ID}; an object of a class other than the field's names its "$typ";
// dates are "yyyy-MM-dd", amounts plain numbers, enum values their names. A database is read when a
// program first opens it and written whole when it is created, gets an operator or a session is saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Soneta.Types;

namespace Soneta.Business.App
{
    public partial class Database
    {
        private static readonly object blokada = new object();

        internal static string Katalog
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("ENOVA_DATA_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "enova") : dir;
            }
        }

        internal static string Plik(string name) => Path.Combine(Katalog, name + ".json");

        /// <summary>Writes the whole database to its file.</summary>
        internal void Zapisz()
        {
            var o = new JObject();
            lock (operators)
                o["Operatorzy"] = JObject.FromObject(operators);
            lock (Config)
                o["Konfiguracja"] = Do(Config, typeof(Dictionary<string, object>));
            lock (tables)
            {
                o["NastepneID"] = nextId;
                var t = new JObject();
                foreach (var kv in tables)
                    t[kv.Key] = new JArray(kv.Value.Select(r =>
                    {
                        var w = new JObject { ["$typ"] = r.GetType().FullName, ["ID"] = r.ID };
                        foreach (var p in Pola(r.GetType()))
                            w[p.Key] = Do(p.Value.GetValue(r), p.Value.FieldType);
                        return w;
                    }));
                o["Tabele"] = t;
            }
            lock (blokada)
            {
                Directory.CreateDirectory(Katalog);
                File.WriteAllText(Plik(Name), o.ToString(Formatting.Indented));
            }
        }

        /// <summary>The database of that name read from its file.</summary>
        internal static Database Wczytaj(string name)
        {
            JObject o;
            lock (blokada)
            {
                using (var r = new JsonTextReader(new StringReader(File.ReadAllText(Plik(name)))) { FloatParseHandling = FloatParseHandling.Decimal, DateParseHandling = DateParseHandling.None })
                    o = JObject.Load(r);
            }
            var db = new Database(name);
            foreach (var p in (o["Operatorzy"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                db.operators[p.Name] = (string)p.Value ?? string.Empty;
            var wiersze = new Dictionary<int, Row>();
            var odlozone = new List<Action>();
            foreach (var t in (o["Tabele"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                var lista = new List<Row>();
                foreach (JObject w in t.Value.OfType<JObject>())
                {
                    var row = (Row)Nowy(Klasa((string)w["$typ"]));
                    row.ID = (int)w["ID"];
                    row.Database = db;
                    wiersze[row.ID] = row;
                    Wypelnij(row, w, wiersze, odlozone);
                    lista.Add(row);
                }
                db.tables[t.Name] = lista;
            }
            if (o["Konfiguracja"] is JObject k)
                foreach (var p in k.Properties())
                    Z(p.Value, typeof(object), wiersze, odlozone, v => db.Config[p.Name] = v);
            foreach (var a in odlozone)
                a();
            db.nextId = o["NastepneID"] != null ? (int)o["NastepneID"] : wiersze.Keys.DefaultIfEmpty(0).Max();
            return db;
        }

        /// <summary>The stored fields of a class (auto-properties by their property's name), up to Row.</summary>
        private static IEnumerable<KeyValuePair<string, FieldInfo>> Pola(Type t)
        {
            var nazwy = new HashSet<string>();
            for (; t != null && t != typeof(object) && t != typeof(Row); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var m = Regex.Match(f.Name, @"^<(.+)>k__BackingField$");
                    string nazwa = m.Success ? m.Groups[1].Value : f.Name;
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && nazwy.Add(nazwa))
                        yield return new KeyValuePair<string, FieldInfo>(nazwa, f);
                }
        }

        private static Type Klasa(string nazwa)
        {
            return typeof(Row).Assembly.GetType(nazwa) ?? Type.GetType(nazwa, true);
        }

        private static object Nowy(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : FormatterServices.GetUninitializedObject(t);
        }

        private static bool Prosty(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Date) || t == typeof(Currency);

        private static JToken Do(object v, Type zadeklarowany)
        {
            if (v == null)
                return JValue.CreateNull();
            if (v is Row r)
                return new JObject { ["$ref"] = r.ID };
            Type t = v.GetType();
            bool obca = t != (Nullable.GetUnderlyingType(zadeklarowany) ?? zadeklarowany);
            if (Prosty(t))
            {
                JToken j = v is Date d ? new JValue(d.ToString()) : v is Currency c ? new JValue(c.Value) : t.IsEnum ? new JValue(v.ToString()) : new JValue(v);
                return obca && !(v is string) && !(v is bool) ? new JObject { ["$typ"] = t.FullName, ["$wartosc"] = j } : j;
            }
            if (v is IDictionary dict)
            {
                var o = new JObject();
                Type typWartosci = t.IsGenericType ? t.GetGenericArguments()[1] : typeof(object);
                foreach (DictionaryEntry e in dict)
                    o[Convert.ToString(e.Key, CultureInfo.InvariantCulture)] = Do(e.Value, typWartosci);
                return o;
            }
            if (v is IList list)
            {
                Type typElementu = t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object);
                return new JArray(list.Cast<object>().Select(x => Do(x, typElementu)));
            }
            var w = new JObject();
            if (obca)
                w["$typ"] = t.FullName;
            foreach (var p in Pola(t))
                w[p.Key] = Do(p.Value.GetValue(v), p.Value.FieldType);
            return w;
        }

        private static void Wypelnij(object o, JObject j, Dictionary<int, Row> wiersze, List<Action> odlozone)
        {
            foreach (var p in Pola(o.GetType()))
                if (j.TryGetValue(p.Key, out JToken v))
                    Z(v, p.Value.FieldType, wiersze, odlozone, x => p.Value.SetValue(o, x));
        }

        /// <summary>Reads a value of the given type and hands it to ustaw (a row reference once every row is read).</summary>
        private static void Z(JToken j, Type typ, Dictionary<int, Row> wiersze, List<Action> odlozone, Action<object> ustaw)
        {
            if (j == null || j.Type == JTokenType.Null)
            {
                ustaw(null);
                return;
            }
            var o = j as JObject;
            if (o != null && o["$ref"] != null)
            {
                int id = (int)o["$ref"];
                odlozone.Add(() => ustaw(wiersze.TryGetValue(id, out Row r) ? r : null));
                return;
            }
            if (o != null && o["$typ"] != null)
                typ = Klasa((string)o["$typ"]);
            if (o != null && o["$wartosc"] != null)
                j = o["$wartosc"];
            typ = Nullable.GetUnderlyingType(typ) ?? typ;
            if (j is JValue jv)
            {
                if (typ == typeof(object)) ustaw(jv.Value);
                else if (typ == typeof(Date)) ustaw(new Date(DateTime.Parse((string)jv, CultureInfo.InvariantCulture)));
                else if (typ == typeof(Currency)) ustaw(new Currency((decimal)jv));
                else if (typ.IsEnum) ustaw(jv.Type == JTokenType.String ? Enum.Parse(typ, (string)jv) : Enum.ToObject(typ, (long)jv));
                else if (typ == typeof(DateTime)) ustaw(DateTime.Parse((string)jv, CultureInfo.InvariantCulture));
                else ustaw(Convert.ChangeType(jv.Value, typ, CultureInfo.InvariantCulture));
                return;
            }
            if (j is JArray a)
            {
                var list = (IList)Nowy(typ);
                Type typElementu = typ.IsGenericType ? typ.GetGenericArguments()[0] : typeof(object);
                foreach (var e in a)
                {
                    int i = list.Add(null);
                    Z(e, typElementu, wiersze, odlozone, x => list[i] = x);
                }
                ustaw(list);
                return;
            }
            var wynik = Nowy(typ);
            if (wynik is IDictionary dict)
            {
                Type typWartosci = typ.IsGenericType ? typ.GetGenericArguments()[1] : typeof(object);
                foreach (var p in o.Properties())
                    Z(p.Value, typWartosci, wiersze, odlozone, x => dict[p.Name] = x);
            }
            else
            {
                Wypelnij(wynik, o, wiersze, odlozone);
            }
            ustaw(wynik);
        }
    }
}
