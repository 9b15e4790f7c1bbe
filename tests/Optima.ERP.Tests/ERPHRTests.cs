/*
 * Checks how ERPHR puts the edition name into texts, first with the default resource manager and
 * then with the XL edition's.
 */
using Xunit;

namespace Optima.ERP.Tests
{
    // One class: the edition test switches the process-wide resource manager.
    public class ERPHRTests
    {
        [Fact]
        public void FormatErpName_PutsTheEditionNameInPlaceOfTheMarker()
        {
            Assert.Equal("O programie ERP Optima", new ERPHR().FormatErpName("O programie {0}"));
        }

        [Fact]
        public void AnotherEdition_RenamesTheDefaultShortName()
        {
            var erp = new ERPHR();
            // The resource manager is restored to ErpInfo.Type in finally, so a failed assertion
            // does not leave later tests on XL.
            ErpResourceManager.SetResourceManager(ErpType.XL);
            try
            {
                Assert.Equal("ERP XL", erp.GetString("ErpName"));
                Assert.Equal("Pomoc XL", erp.ReplaceDefaultErpName("Pomoc Optima"));
            }
            finally
            {
                ErpResourceManager.SetResourceManager(ErpInfo.Type);
            }
        }
    }
}
