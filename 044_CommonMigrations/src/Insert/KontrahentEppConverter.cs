/*
 * Builds KontrahentItem objects from EPP contractor lines. As in JpkEppConverter, the constructor
 * first joins physical lines into whole records; Convert then reads each record as comma-separated
 * values by fixed column position and appends one item per record to Kontrahenci. A malformed
 * record stops Convert with an exception naming the record text, leaving the items added before it
 * in the list, and a second call appends the same contractors again.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Common.Migrations.Insert
{
    public class KontrahentEppConverter
    {
        private List<string> zawartosc;
        private readonly CsvConfiguration conf;

        public List<KontrahentItem> Kontrahenci { get; }
        public KontrahentEppConverter(List<string> zawartosc)
        {
            this.zawartosc = zawartosc;
            Kontrahenci = new List<KontrahentItem>();
            conf = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = ",",
                Quote = '\"',
                HasHeaderRecord = false
            };

            CorrectErrors();
        }

        /// <summary>
        /// Record joining: two trailing carriage returns mark a continuation and one marks the end;
        /// lines without a trailing carriage return are not appended, and an unfinished last record
        /// is lost.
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
                var k = ConvertOne(item);
                if (k != null)
                    Kontrahenci.Add(k);
            }
        }

        private KontrahentItem ConvertOne(string z)
        {
            try
            {
                var k = new KontrahentItem();
                using (TextReader reader = new StringReader(z))
                {
                    var csv = new CsvReader(reader, conf);
                    // If the record yields more than one CSV row, each later row overwrites the
                    // fields set by the earlier one.
                    while (csv.Read())
                    {
                        // Fields are read by fixed column position; a record shorter than 28
                        // columns throws and is reported below.
                        k.Akronim = csv.GetField<string>(1);
                        // Columns 0, 2, 8, 10, 11 and 13 to 26 are not read at all.
                        k.UstawNazwe(csv.GetField<string>(3));
                        k.Miejscowosc = csv.GetField<string>(4);
                        k.KodPocztowy = csv.GetField<string>(5);
                        k.Ulica = csv.GetField<string>(6);
                        k.NIP = csv.GetField<string>(7);
                        k.Telefon = csv.GetField<string>(9);
                        k.Email = csv.GetField<string>(12);
                        k.Kraj = csv.GetField<string>(27);
                    }
                }
                return k;
            }
            catch (Exception e)
            {
                throw new Exception("Nieprawidłowe dane kontrahenta w pliku EPP: " + z, e);
            }
        }
    }
}
