/*
 * Holds a Kontrahenci client for an OCR scan and a SecondThread flag that defaults to false.
 */
using Meltalix.DB.Model;

namespace SpyService.Wrapper.Property
{
    public class ScanWyciagOcrParam
    {
        public Kontrahenci Klient { get; set; }
        public bool SecondThread { get; set; } = false;
    }
}
