/*
 * Holds one document-definition symbol, which starts null.
 */
namespace Meltalix.Data.Items
{
    public class DefDokumentuFk
    {
        public string Symbol { get; set; }
    }


}
