/*
 * Presents one payer client and its PlikKedu as display values: flags, formatted dates and status
 * text. Every property that reads PlikKedu checks it for null first and otherwise returns a fixed
 * fallback, so a client with no set can be shown without errors.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.DB;
using Meltalix.DB.Model;

namespace Zeus.Utils.Items
{
    public class ZeusResultItem
    {
        public KlientPlatnik Klient { get; set; }

        public string NazwaZestawu
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.NazwaZestawuPlatnik;

                return string.Empty;
            }
        }

        public PlikKedu PlikKedu { get; set; }

        /// <summary>
        /// True when the set is either already sent or queued for sending (KeduStatusBelongToSend).
        /// IsWyslany is the narrower check, so IsWyslany being true implies IsZestaw is true.
        /// </summary>
        public bool IsZestaw
        {
            get { return GetIsZestaw(); }
        }

        public bool IsWyslany
        {
            get { return GetIsWyslany(); }
        }

        public bool SendEmail
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.WyslanoEmail;

                return false;
            }
        }

        public bool SendSMS
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.WyslanoSMS;

                return false;
            }
        }

        /// <summary>
        /// Dates are formatted by Date2String(true). With no PlikKedu the date properties return an
        /// empty string, but TerminWysylki returns "Brak".
        /// </summary>
        public string EmailSendDate
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.DataWyslaniaEmail.Date2String(true);

                return "";
            }
        }

        public string SmsSendDate
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.DataWyslaniaSMS.Date2String(true);

                return "";
            }
        }

        public string ZestawDate
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.DataUtworzeniaZestawu.Date2String(true);

                return "";
            }
        }

        public string WyslanoDate
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.DataWyslania.Date2String(true);

                return "";
            }
        }

        public string TerminWysylki
        {
            get
            {
                if (this.PlikKedu != null)
                    return this.PlikKedu.TerminRozpoczeciaWysylki.Date2String(true);

                return "Brak";
            }
        }

        /// <summary>
        /// Comparing with true makes a missing PlikKedu yield false instead of throwing a null
        /// reference exception.
        /// </summary>
        public bool IsKorekta
        {
            get
            {
                return this.PlikKedu?.IsKorekta == true;
            }
        }

        /// <summary>
        /// A missing set and a StatusWZus with no value both show "-----"; otherwise the text comes
        /// from DescriptionAttr on the enum value.
        /// </summary>
        public string StatusWZus
        {
            get
            {
                if (this.PlikKedu == null || !this.PlikKedu.StatusWZus.HasValue)
                    return "-----";

                return this.PlikKedu.StatusWZus.DescriptionAttr();
            }
        }

        /// <summary>
        /// Example: KeduStatus Wyslany gives true here and in GetIsWyslany. KeduStatusBelongToSend
        /// gives true here but false there. Any other status, or no PlikKedu, gives false in both.
        /// </summary>
        private bool GetIsZestaw()
        {
            if (this.PlikKedu == null)
                return false;

            return (this.PlikKedu.KeduStatus == KeduStatusDb.Wyslany || this.PlikKedu.KeduStatus == KeduStatusDb.KeduStatusBelongToSend);
            
        }

        private bool GetIsWyslany()
        {
            if (this.PlikKedu == null)
                return false;

            return (this.PlikKedu.KeduStatus == KeduStatusDb.Wyslany);            
        }

    }
}
