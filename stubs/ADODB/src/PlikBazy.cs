// Stand-in for ADODB: where the Optima stand-in's databases live between programs. Each database
// is a JSON file <folder>/<database>.json (folder: the environment variable OPTIMA_DATA_DIR, else
// <temp>/Optima) holding its tables by name, each a list of rows (column: value), e.g.
// {"CDN.Operatorzy": [{"Ope_Kod": "ADMIN", "Ope_Haslo": "tajne", "Ope_Nieaktywny": 0}]}.
// A database is read when a program first opens it and written whole when a change is committed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ADODB
{
    internal static class PlikBazy
    {
        private static readonly object blokada = new object();

        public static string Katalog
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("OPTIMA_DATA_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "Optima") : dir;
            }
        }

        public static string Sciezka(string baza)
        {
            string nazwa = string.Concat((baza ?? string.Empty).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            return Path.Combine(Katalog, nazwa + ".json");
        }

        /// <summary>Fills the (new, empty) database from its file, when there is one.</summary>
        public static void Wczytaj(DataSet ds)
        {
            string plik = Sciezka(ds.DataSetName);
            JObject dane;
            lock (blokada)
            {
                if (!File.Exists(plik))
                    return;
                using (var r = new JsonTextReader(new StringReader(File.ReadAllText(plik))) { FloatParseHandling = FloatParseHandling.Decimal, DateParseHandling = DateParseHandling.DateTime })
                    dane = JObject.Load(r);
            }
            foreach (var p in dane.Properties())
            {
                var t = new DataTable(p.Name) { CaseSensitive = false };
                var wiersze = (p.Value as JArray ?? new JArray()).OfType<JObject>().ToList();
                foreach (string kolumna in wiersze.SelectMany(w => w.Properties()).Select(x => x.Name).Distinct(StringComparer.OrdinalIgnoreCase))
                    t.Columns.Add(kolumna, Typ(wiersze.Select(w => w.GetValue(kolumna, StringComparison.OrdinalIgnoreCase)).Where(v => v != null && v.Type != JTokenType.Null)));
                foreach (JObject w in wiersze)
                {
                    DataRow row = t.NewRow();
                    foreach (var kv in w.Properties().Where(x => x.Value.Type != JTokenType.Null))
                        row[kv.Name] = kv.Value.ToObject(t.Columns[kv.Name].DataType, JsonSerializer.Create(new JsonSerializerSettings { Culture = CultureInfo.InvariantCulture }));
                    t.Rows.Add(row);
                }
                ds.Tables.Add(t);
            }
            ds.AcceptChanges();
        }

        /// <summary>The column's type from its values: whole numbers int (long when too big), others decimal, dates, flags, text.</summary>
        private static Type Typ(IEnumerable<JToken> wartosci)
        {
            var typy = wartosci.Select(v => v.Type).Distinct().ToList();
            if (typy.Count == 0 || typy.Any(x => x != typy[0] && !(IsNumber(x) && typy.All(IsNumber))))
                return typeof(string);
            if (typy.Contains(JTokenType.Float))
                return typeof(decimal);
            switch (typy[0])
            {
                case JTokenType.Integer:
                    return wartosci.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? typeof(int) : typeof(long);
                case JTokenType.Date:
                    return typeof(DateTime);
                case JTokenType.Boolean:
                    return typeof(bool);
                default:
                    return typeof(string);
            }
        }

        private static bool IsNumber(JTokenType t) => t == JTokenType.Integer || t == JTokenType.Float;

        /// <summary>Writes the whole database to its file (deleted rows left out).</summary>
        public static void Zapisz(DataSet ds)
        {
            var dane = new JObject();
            foreach (DataTable t in ds.Tables)
            {
                var wiersze = new JArray();
                foreach (DataRow r in t.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted))
                {
                    var w = new JObject();
                    foreach (DataColumn c in t.Columns)
                        w[c.ColumnName] = r.IsNull(c) ? JValue.CreateNull() : new JValue(r[c]);
                    wiersze.Add(w);
                }
                dane[t.TableName] = wiersze;
            }
            string plik = Sciezka(ds.DataSetName);
            lock (blokada)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(plik));
                File.WriteAllText(plik, dane.ToString(Formatting.Indented));
            }
            ds.AcceptChanges();
        }
    }
}
