using CDNRVAT;
using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Common.Optima.Creators
{
    public partial class RejestrVatCretor
    {
        /// <summary>
        /// Marks the entry with the given JPK_V7 codes (one row per code, by its id); the entry's
        /// own codes already there stay.
        /// </summary>
        public static void AddKodyJpkVAT(VAT vat, List<KodJPKVatItem> kody)
        {
            if (kody == null)
            {
                return;
            }
            foreach (KodJPKVatItem kod in kody)
            {
                IDokKodJPK d = (IDokKodJPK)vat.KodyJPK.AddNew(null);
                d.KV7ID = kod.Id;
            }
        }
    }
}
