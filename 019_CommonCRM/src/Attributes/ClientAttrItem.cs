/*
 * Plain holder that pairs a KontrahentItem with an IsMedia flag stored in the is_media field; the
 * constructor sets nothing.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB;

namespace Common.CRM.Attributes
{
    public class ClientAttrItem
    {
        public KontrahentItem Kontrahent { get; set; }

        private bool is_media;

        public bool IsMedia
        {
            get { return is_media; }
            set { is_media = value; }
        }

        public ClientAttrItem()
        {

        }
    }
}
