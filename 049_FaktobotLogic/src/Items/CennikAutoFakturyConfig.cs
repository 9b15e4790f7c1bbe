/*
 * Price-list settings for automatic invoices, deserialized from the FaktobotConfig JSON.
 * UslugiDodatkowe enables extra-service lines, and each item enables one line type and supplies
 * its goods code.
 */
namespace Faktobot.Logic.Items
{
    public class CennikAutoFakturyConfig
    {
        public bool UslugiDodatkowe { get; set; }

        public CennikAutoFakturyItem Podstawowa { get; set; } = new CennikAutoFakturyItem();
        public CennikAutoFakturyItem ZaEtaty { get; set; } = new CennikAutoFakturyItem();
        public CennikAutoFakturyItem ZaUmowyZleceniaDzielo { get; set; } = new CennikAutoFakturyItem();
        public CennikAutoFakturyItem ZaZusPrzedsiebiorcy { get; set; } = new CennikAutoFakturyItem();
        public CennikAutoFakturyItem FakturyPonadLimit { get; set; } = new CennikAutoFakturyItem();

    }

    public class CennikAutoFakturyItem
    {
        /// <summary>
        /// When Select is false, that line type stays off the invoice even when amounts and counts
        /// exist.
        /// </summary>
        public bool Select { get; set; }

        public string IdTowarUsluga { get; set; } = string.Empty;

        public string KodTowarUsluga { get; set; } = string.Empty;
    }
}
