/*
 * Provides DevExpress-based helpers that read and write a PDF's Author and a custom "Lang"
 * property, and produce a password-protected copy. The metadata helpers swallow every exception.
 * On a failed write the file is left as it was, and reads fall back to an empty author or to
 * "pl-PL".
 */
using System;
using System.IO;

using DevExpress.Pdf;

namespace Common.PDF
{
    public static class PdfTools
    {
        /// <summary>
        /// Loads and saves the same path, so the file is rewritten in place; the exporters call it
        /// only after their own write has finished.
        /// </summary>
        public static void AddPdfInfo(string file, string lang, string author)
        {
            try
            {
                using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                {

                    processor.LoadDocument(file);
                    processor.Document.Author = author;
                    processor.Document.CustomProperties.Add("Lang", lang);
                    processor.SaveDocument(file);
                }
            }
            catch
            {

            }

        }
        public static string GetAuthor(string file)
        {
            try
            {
                using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                {
                    processor.LoadDocument(file);
                    return processor.Document.Author;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns "pl-PL" both when the property is absent and when the file cannot be loaded, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        public static string GetLang(string file)
        {
            try
            {
                using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                {
                    processor.LoadDocument(file);
                    if (processor.Document.CustomProperties.ContainsKey("Lang"))
                    {
                        return processor.Document.CustomProperties["Lang"];
                    }
                    return "pl-PL";
                }
            }
            catch
            {
                return "pl-PL";
            }
        }

        /// <summary>
        /// Writes an AES-256 encrypted copy into a fresh GUID-named folder under the system temp
        /// path, keeping the original file name, and returns its path. The source file is left
        /// unchanged, and removing the temp folder is up to the caller.
        /// </summary>
        public static string SetPassword(string file, string pass)
        {
            FileInfo fi = new FileInfo(file);

            string temp_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(temp_path);
            string dest_file = Path.Combine(temp_path, fi.Name);


            using (PdfDocumentProcessor ofrm = new PdfDocumentProcessor())
            {
                ofrm.LoadDocument(file);
                PdfEncryptionOptions options = new PdfEncryptionOptions();
                options.PrintingPermissions = PdfDocumentPrintingPermissions.Allowed;
                options.DataExtractionPermissions = PdfDocumentDataExtractionPermissions.NotAllowed;
                options.ModificationPermissions = PdfDocumentModificationPermissions.DocumentAssembling;
                options.InteractivityPermissions = PdfDocumentInteractivityPermissions.Allowed;
                // The same string serves as both the open password and the permissions password.
                options.OwnerPasswordString = pass;
                options.UserPasswordString = pass;
                options.Algorithm = PdfEncryptionAlgorithm.AES256;
                ofrm.SaveDocument(dest_file, new PdfSaveOptions() { EncryptionOptions = options });
            }
            return dest_file;
        }

    }
}
