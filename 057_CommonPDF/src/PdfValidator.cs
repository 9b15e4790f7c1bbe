/*
 * Checks that a file looks structurally like a PDF by reading only its first and last kilobyte. It
 * expects a "%PDF-1.x" header after any leading whitespace, and a trailer ending in "startxref",
 * an offset and "%%EOF". The constructor opens the file, ValidateFile throws ApplicationException
 * on the first failed check, and Close releases the reader. StartPosition and EndPosition record
 * where the header starts and where the tail buffer begins.
 */
using System;
using System.IO;
using System.Text;
using Common.PDF.Items;

namespace Common.PDF
{
    public class PdfValidator : IDisposable
    {
        /// <summary>
        /// This method is empty, so the reader is released only through Close.
        /// </summary>
        public void Dispose()
        {

        }

        internal BinaryReader PdfBinaryReader = null;
        internal int StartPosition;
        internal int EndPosition;

        public PdfValidator(string file_path)
        {
            OpenPdfFile(file_path);
        }

        public void Close()
        {
            try
            {
                if (PdfBinaryReader != null)
                {
                    PdfBinaryReader.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rejects a name without a .pdf extension, or one that does not exist, before opening.
        /// FileShare.Read lets other readers open the file at the same time.
        /// </summary>
        public bool OpenPdfFile(String FileName)
        {
            if (FileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) == false)
                throw new ArgumentException("PDF file must have .pdf extension");
            if (File.Exists(FileName) == false)
                throw new ArgumentException("PDF file does not exist");
            PdfBinaryReader = new BinaryReader(new FileStream(FileName,
                FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8);
            return (true);
        }


        public void ValidateFile()
        {
            // Files above 1 GiB or below 32 bytes are rejected before any reading.
            if (PdfBinaryReader.BaseStream.Length > 1024 * 1024 * 1024)
            {
                throw new ApplicationException("Plik jest za duży (Max 1GB)");
            }
            if (PdfBinaryReader.BaseStream.Length < 32)
            {
                throw new ApplicationException("Plik jest za mały");
            }

            // The buffer is at most 1024 bytes, so a shorter file is read whole; the same buffer
            // is reused for the tail.
            Byte[] tempBuf = new Byte[PdfBinaryReader.BaseStream.Length > 1024 ? 1024
                : PdfBinaryReader.BaseStream.Length];
            PdfBinaryReader.Read(tempBuf, 0, tempBuf.Length);
            Int32 n = 0;
            while (PdfBase.IsWhiteSpace(tempBuf[n])) ++n;
            StartPosition = n;
            if (tempBuf[n] != '%' || tempBuf[n + 1] != 'P' || tempBuf[n + 2] != 'D' ||
                tempBuf[n + 3] != 'F' || tempBuf[n + 4] != '-' || tempBuf[n + 5] != '1' ||
                tempBuf[n + 6] != '.' || tempBuf[n + 7] < '0' || tempBuf[n + 7] > '7')
                throw new ApplicationException("Invalid PDF file (bad signature: must be %PDF-1.x)");
            // Reads the last buffer-length bytes, which for a file under 1024 bytes is the whole
            // file again.
            PdfBinaryReader.BaseStream.Position = PdfBinaryReader.BaseStream.Length - tempBuf.Length;
            EndPosition = (Int32)PdfBinaryReader.BaseStream.Position;
            PdfBinaryReader.Read(tempBuf, 0, tempBuf.Length);
            n = tempBuf.Length - 1;
            while (true)
            {
                // Scans backwards for an 'F' preceded by a line break and "%%EO"; stopping at
                // index 32 keeps the look-behind inside the buffer.
                if (n > 32 && tempBuf[n] != 'F')
                {
                    n--;
                    continue;
                }
                if (n == 32)
                    throw new ApplicationException("Invalid PDF file (Missing %%EOF at end of the file)");
                if ((tempBuf[n - 5] == 0x0A || tempBuf[n - 5] == 0x0D) && tempBuf[n - 4] == '%' &&
                    tempBuf[n - 3] == '%' && tempBuf[n - 2] == 'E' && tempBuf[n - 1] == 'O')
                    break;
                n--;
            }
            // Example: for a tail "startxref\n1234\n%%EOF", n sits on F, subtracting 6 lands on
            // '4', and the digit loop adds 4, 30, 200 and 1000 to give 1234.
            n -= 6;
            while (PdfBase.IsWhiteSpace(tempBuf[n])) n--;
            Int32 createTableOffset = 0;
            Int32 multiplier = 1;
            while (Char.IsDigit((Char)tempBuf[n]))
            {
                createTableOffset += multiplier * (tempBuf[n] - '0');
                multiplier *= 10;
                n--;
            }
            while (PdfBase.IsWhiteSpace(tempBuf[n])) n--;
            // After the offset and whitespace, n must sit on the final 'f' of "startxref".
            if (tempBuf[n - 8] != 's' || tempBuf[n - 7] != 't' || tempBuf[n - 6] != 'a' ||
                tempBuf[n - 5] != 'r' || tempBuf[n - 4] != 't' || tempBuf[n - 3] != 'x' ||
                tempBuf[n - 2] != 'r' || tempBuf[n - 1] != 'e' || tempBuf[n] != 'f')
                throw new ApplicationException("Missing startxref at end of the file");
        }
    }
}
