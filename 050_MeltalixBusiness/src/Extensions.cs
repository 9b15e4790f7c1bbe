/*
 * Extension helpers for business code: converting a VAT rate to a fraction, getting the client's
 * EOD folder, and copying a file without overwriting an existing one.
 */
using Common.Enums;
using Common.Functions;
using Common.SimpleLogger;
using Meltalix.DB.Model;
using Meltalix.Lang;
using DalreFen.DaneFaktury;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using Meltalix.Data.Helpers;
using System.IO;

namespace Meltalix.Business
{
    public static class Extensions
    {
        /// <summary>
        /// Returns the rate as a fraction, so St23 gives 0.23. Zw, np and oo give 0, and any other
        /// value throws.
        /// </summary>
        public static decimal StawkaVatToKwota(this StawkaVatMob stawkaVat)
        {
            switch (stawkaVat)
            {
                case StawkaVatMob.St23:
                    return 23m / 100;
                case StawkaVatMob.St8:
                    return 8m / 100;
                case StawkaVatMob.St7:
                    return 7m / 100;
                case StawkaVatMob.St5:
                    return 5m / 100;
                case StawkaVatMob.Zw:
                case StawkaVatMob.np:
                case StawkaVatMob.oo:
                    return decimal.Zero;
                default:
                    throw new Exception("Brak stawki VAT");
            }
        }

        /// <summary>
        /// Creates the EOD subfolder of the client's FolderPath if it is missing, and returns its
        /// path.
        /// </summary>
        public static string GetEODPath(this Kontrahenci k)
        {
            string path = Path.Combine(k.FolderPath, "EOD");
            _ = Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Copies to f. If that name is taken, it appends a numbered suffix to the last name tried:
        /// a.txt, then a_1.txt, then a_1_2.txt. After 999 tries it copies to the last name, and
        /// CopyTo throws if that file exists.
        /// </summary>
        public static void CopyToDir(this FileInfo fi, string f)
        {
            FileInfo yf = new FileInfo(f);
            for (int s = 1; s < 1000; s++)
            {
                if (!yf.Exists)
                {
                    break;
                }

                yf = new FileInfo(Path.Combine(yf.DirectoryName, string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(yf.Name), s, yf.Extension)));
            }

            fi.CopyTo(yf.FullName);
        }

    }
}
