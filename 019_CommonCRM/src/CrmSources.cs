/*
 * Builds the tax office list from the embedded USCodes resource, one USClass per line, filling
 * nine fields in a fixed column order from the line split on semicolons.
 */
using Common.CRM.Items;
using Common.CRM.Properties;
using Meltalix.Lang;
using System;
using System.Collections.Generic;

namespace Common.CRM
{
    public class CrmSources
    {
        public static List<USClass> USList()
        {
            var urzedy = new List<USClass>();

            // The resource bytes are read as text line by line until ReadLine returns null at the
            // end of the data.
            System.IO.StreamReader reader = new System.IO.StreamReader((System.IO.Stream)new System.IO.MemoryStream(Resources.USCodes));
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                USClass u = new USClass();
                // A line with fewer than nine fields throws IndexOutOfRangeException here, and any
                // fields past the ninth are ignored.
                var col = line.Split(new[] { ';' });
                u.Nazwa = col[0];
                u.KodPocztowy = col[1];
                u.Miejscowosc = col[2];
                u.Ulica = col[3];
                u.Telefon = col[4];
                u.Faks = col[5];
                u.Email = col[6];
                u.Kod = col[7];
                u.Wojewodztwo = col[8];


                urzedy.Add(u);
            }

            return urzedy;
        }
    }
}
