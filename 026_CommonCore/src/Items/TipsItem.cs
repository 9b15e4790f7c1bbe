/*
 * Loads tips from a semicolon-separated CSV file and exposes them as Tip objects, whose Note turns
 * [line] markers into line breaks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;

namespace Common.Core.Items
{
    public class TipsItem
    {
        /// <summary>
        /// Stays null until ReadTipFile finds and reads the file.
        /// </summary>
        public List<Tip> Tips
        {
            get
            {
                return this.tips;
            }
        }

        public TipsItem()
        {
            // Uses invariant culture, a semicolon delimiter, double-quote quoting and no header
            // row, so the first line of the file is read as data.
            this.conf = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = ";",
                Quote = '\"',
                HasHeaderRecord = false
            };
        }

        private readonly CsvConfiguration conf;
        private  List<Tip> tips;

        public void ReadTipFile(string path)
        {
            // The file must sit at <path>\docs\tips.csv; if it is missing, the method returns and
            // leaves Tips unchanged.
            string p = Path.Combine(path, "docs", "tips.csv");
            if(!File.Exists(p)) { 
                return;
            }

            using(TextReader tr = new StreamReader(p))
            {
                CsvReader reader=new CsvReader(tr, this.conf); 
                this.tips = reader.GetRecords<Tip>().ToList();              
            }

        }
    }
 

    public class Tip
    {
        private string note = string.Empty;

        public string Note
        {
            get
            {
                // The replacement happens on read, so the stored text keeps its [line] markers.
                return this.note.Replace("[line]", "\n");
            }
            set
            {
                this.note = value;
            }
        }

        public string Url { get; set; }
    }
}
