/*
 * Sends a PIT28 Podatek through SynchronizationClass.SendPit28. The stored EdekXml is
 * base64-encoded, signed and encoded as well when requested, and sent with the year, month, the
 * "ident_wlasciciela" value and Elementy. Status 0 or 1 yields a success message; any other status
 * throws request_id, which the catch turns into an error result.
 */
using Common.Core.Sign;
using Common.Enums;
using Common.Synchronizacja.Attributes;
using Common.Synchronizacja.Classes;
using Common.Synchronizacja.Interfaces;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;

namespace Common.Synchronizacja.Documents
{
    [Document(TypDeklaracji.PIT28)]
    public class Pit28Document : BaseDocument, IDocument
    {
        public Pit28Document(
            Signer signer, 
            IProgramFKClass program, 
            SynchronizationClass synch, 
            Podatek podatek,
            string data_dir,
            SOAPMeltalix soap) 
            : base(signer, program, synch, podatek, data_dir, soap) { }

        public SendResult Send(bool sign)
        {
            SendResult ret = new SendResult();
            try
            {
                string editorContent = this.podatek.EdekXml;
                string contentBase64 = base.GetBase64String(editorContent);
                string signatureBase64 = string.Empty;
                // Signing works on the raw XML text, and the signature is then base64-encoded like
                // the content.
                if (sign)
                {
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                // Zmienne must contain "ident_wlasciciela"; without it the indexer throws and Send
                // returns an error. DataRealizacji is sent as a date string together with an empty
                // string argument.
                this.status = this.synch.SendPit28(this.podatek.NIP, 
                    this.podatek.Rok, 
                    this.podatek.Miesiac, 
                    this.podatek.Zmienne["ident_wlasciciela"].ToString(), 
                    this.podatek.Elementy, 
                    this.podatek.DataRealizacji,
                    "", 
                    this.podatek.Zaplacono, 
                    contentBase64, 
                    signatureBase64,
					out request_id);
                if ((this.status == 0) || (this.status == 1))
                {
                    ret.Msg = "Wysłano zaliczkę na podatek ryczałtowy";
                }
                else
                {
                    // Routes a rejected status through the catch below, with request_id as Msg.
                    throw new Exception(request_id);
                }
                ret.IsError = false;

            }
            catch (Exception exception)
            {
                ret.IsError = true;
                ret.Msg = exception.Message;
            }
            return ret;
        }
    }
}
