/*
 * Creates and persists new document records on the caller's session, each inside its own
 * transaction: scanned invoices, bank statements, invoice lines and client files. New invoice and
 * statement records start unprocessed with status Nowy, flagged as local and stamped with this
 * machine's host name. GetTypPliku maps a file extension to a coarse file type when a client file
 * is stored.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.IO;

namespace Meltalix.DB
{
    /// <summary>
    /// Klasa zajuje si utworzeniem dokumentu w DaneFaktury i zapisaniu do bazy.
    /// </summary>
    public class Savers
    {
        /// <summary>
        /// Builds the invoice record from scan results. The scan date falls back to now when
        /// ocrDate is null, and the e-mail ID is stored as text, empty when absent.
        /// </summary>
        public static DaneFaktury AddDaneFaktury(
            ISession session,
            Kontrahenci knt,
            string new_path,
            string xml,
            decimal pdf_quality,
            bool is_sale,
            DaneFakturyType df_type,
            Users os_skanujaca,
            DateTime? ocrDate = null,
            string emailFrom = "",
            uint? emailId = null)
        {
            DaneFaktury df = null;
            // The commit follows Save directly, so the returned record is already persisted. If
            // Save or Commit throws, disposing the uncommitted transaction rolls it back.
            using (var tr = session.BeginTransaction())
            {
                df = new DaneFaktury
                {
                    Kontrahent = knt,
                    PdfName = new_path,
                    PrzetworzonoPlik = false,
                    Xml = xml,
                    ZapisanoXml = true,
                    Status = DaneFakturyStatus.Nowy,

                    Local = true,
                    SourceHost = Tools.HostName(),

                    DataSkanowania = ocrDate ?? DateTime.Now,
                    RecognizeQuality = pdf_quality,
                    TypeDoc = is_sale ? TypRejestruView.Sprzedaz : TypRejestruView.Zakup,
                    DaneFakturyType = df_type,

                    EmailSource = emailFrom,
                    EmailId = emailId.HasValue ? emailId.Value.ToString() : string.Empty,
                };
                // The scanning user is assigned only when given, so null leaves the property at
                // its default.
                if (os_skanujaca != null)
                {
                    df.OsobaSkanujaca = os_skanujaca;
                }
                session.Save(df);
                tr.Commit();
            }

            return df;
        }

        /// <summary>
        /// Follows the same pattern as AddDaneFaktury for a bank statement: it stores the JSON and
        /// the covered period, and the scan date is always now.
        /// </summary>
        public static DaneWyciag AddDaneWyciag(
            ISession session,
            Kontrahenci knt,
            string new_path,
            string json,
            DateTime okresOd,
            DateTime okresDo)
        {
            DaneWyciag df = null;
            using (var tr = session.BeginTransaction())
            {
                df = new DaneWyciag
                {
                    Kontrahent = knt,
                    PdfName = new_path,
                    PrzetworzonoPlik = false,
                    WyciagJson = json,
                    Status = DaneWyciaguStatus.Nowy,

                    Local = true,
                    SourceHost = Tools.HostName(),

                    DataSkanowania = DateTime.Now,
                    OkresOd = okresOd,
                    OkresDo = okresDo
                };
                session.Save(df);
                tr.Commit();
            }

            return df;
        }

        public static PozycjeFaktury AddPozycjaFaktury(ISession session, PozycjeFaktury pozycja)
        {
            using (var tr = session.BeginTransaction())
            {
                // Save returns the generated identifier as an object. It is cast to int and
                // written back, so the caller's object carries its new ID.
                pozycja.ID = (int)session.Save(pozycja);
                tr.Commit();
            }
            return pozycja;
        }

        /// <summary>
        /// user must not be null, because its Name is stored as the creator; the file type comes
        /// from the path's extension.
        /// </summary>
        public static PlikiKontrahenta AddPlikKontrahenta(ISession session, Users user, string filePath, string nazwa, Kontrahenci knt, RodzajPlikuKnt r, string kat, string opis, string idWeb)
        {
            using (var tr = session.BeginTransaction())
            {
                var pk = new PlikiKontrahenta
                {
                    DataZalozenia = DateTime.Now,
                    Nazwa = nazwa,
                    SciezkaPliku = filePath,
                    Zalozyl = user.Name,
                    TypPliku = GetTypPliku(Path.GetExtension(filePath)),
                    Kategoria = kat,
                    Kontrahenci = knt,
                    Rodzaj = r,
                    IdWeb = idWeb,
                    Opis = opis
                };

                // Adding the file to the client's collection as well as saving it keeps the
                // in-memory client in step with the new row.
                knt.PlikiKontrahenta.Add(pk);
                session.Save(pk);
                tr.Commit();
                return pk;
            }
        }
        public static TypPliku GetTypPliku(string ext)
        {
            // Lower-cases the extension and strips dots, so ".PDF" gives PDF and ".jpeg" gives
            // Graficzny. An empty or unlisted extension falls to Inny.
            switch (ext.ToLower().Replace(".", ""))
            {
                case "pdf": return TypPliku.PDF;
                case "rtf":
                case "doc":
                case "docx":
                case "odt":
                case "txt": return TypPliku.Tekstowy;
                case "jpg":
                case "jpeg":
                case "png":
                case "bmp": return TypPliku.Graficzny;
                default: return TypPliku.Inny;
            }
        }
    }
}
