/*
 * Turns EPP content lines into per-contractor lists of flag codes. The constructor joins physical
 * lines into whole records, then Convert parses each record as comma-separated values and fills
 * JpkList, mapping the symbol from column 0 to the codes whose columns hold 1. Convert fills the
 * dictionary in place, so calling it a second time, or meeting a repeated symbol, throws.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Common.Migrations.Insert
{
    public class JpkEppConverter
    {
        private List<string> zawartosc;
        private readonly CsvConfiguration conf;
        /// <summary>
        /// Order matters: column i of a record maps to entry i - 1, so moving an entry changes
        /// which flag produces which code. The empty entry sits at index 13, so a 1 in column 14
        /// adds an empty string. For a record K1,0,1,1 the result is K1 mapped to EE and TP.
        /// </summary>
        private readonly string[] jpkListKode = new string[]
        {
            "SW","EE","TP","TT_WNT","TT_D","MR_T","MR_UZ","I_42","I_63","B_SPV","B_SPV_DOSTAWA","B_MPV_PROWIZJA","MPP","","GTU_01","GTU_02","GTU_03","GTU_04","GTU_05","GTU_06","GTU_07","GTU_08","GTU_09","GTU_10","GTU_11","GTU_12","GTU_13"
        };

        public Dictionary<string, List<string>> JpkList { get; }
        public JpkEppConverter(List<string> zawartosc)
        {
            this.zawartosc = zawartosc;
            JpkList = new Dictionary<string, List<string>>();

            conf = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = ",",
                Quote = '\"',
                HasHeaderRecord = false
            };

            CorrectErrors();
        }

        /// <summary>
        /// A line ending in two carriage returns is a continuation and is appended without them; a
        /// line ending in one completes the record. For a,"x plus two carriage returns followed by
        /// y" plus one, the single record is a,"xy". A line with no trailing carriage return is not
        /// appended, and a record still open at the end is dropped.
        /// </summary>
        private void CorrectErrors()
        {
            string newEntry = string.Empty;
            var popContent = new List<string>();
            bool isReady = false;

            foreach (var item in zawartosc)
            {
                if (item.EndsWith("\r\r"))
                {
                    newEntry += item.TrimEnd('\r');
                    isReady = false;
                }
                else if (item.EndsWith("\r"))
                {
                    newEntry += item.TrimEnd('\r');
                    isReady = true;
                }
                if (isReady)
                {
                    if (!string.IsNullOrEmpty(newEntry))
                        popContent.Add(newEntry);

                    newEntry = string.Empty;
                }
            }

            zawartosc = popContent;
        }

        public void Convert()
        {
            foreach (var item in zawartosc)
            {
                ConvertOne(JpkList, item);
            }
        }

        private void ConvertOne(Dictionary<string, List<string>> jpkList, string z)
        {
            try
            {
                List<string> jpk = new List<string>();
                string symbolKontrahenta = "";
                using (TextReader reader = new StringReader(z))
                {
                    var csv = new CsvReader(reader, conf);
                    while (csv.Read())
                    {
                        // If one record yields several CSV rows, the symbol of the last row wins
                        // while codes from every row accumulate in the same list.
                        symbolKontrahenta = csv.GetField<string>(0);
                        var record = csv.HeaderRecord;
                        // Column i maps to code i - 1 in the code table, because column 0 holds
                        // the contractor symbol. Columns past the code table are not read.
                        for (int i = 1; i < csv.Parser.Count && i <= jpkListKode.Length; i++)
                        {
                            // A non-integer flag value throws, and the record is reported below.
                            if (csv.GetField<int>(i) == 1)
                            {
                                jpk.Add(jpkListKode[i - 1]);
                            }
                        }
                    }
                }
                // A repeated contractor symbol makes Add throw, reported below as well.
                jpkList.Add(symbolKontrahenta, jpk);
            }
            catch (Exception e)
            {
                throw new Exception("Nieprawidłowe znaczniki JPK_VAT w pliku EPP: " + z, e);
            }
        }
    }
}
