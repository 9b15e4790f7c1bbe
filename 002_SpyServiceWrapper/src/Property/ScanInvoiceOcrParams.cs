/*
 * Holds only the Kontrahenci client that an OCR scan works on.
 */
using Meltalix.DB.Model;

namespace SpyService.Wrapper.Property
{
    public class ScanInvoiceOcrParams
    {
        public Kontrahenci Klient { get; set; }
    }
}
