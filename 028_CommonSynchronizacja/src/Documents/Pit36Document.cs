/*
 * Sends PIT-36 and PIT-36L Podatek objects through SynchronizationClass.SendRocznyPit. Send
 * base64-encodes EdekXml and, when asked, its signature. It then passes the year (no month), the
 * "ident_wlasciciela" value, Elementy, DataRealizacji and a flag for the L form. Status 0 or 1 is
 * success; anything else ends as an error SendResult.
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
    /// <summary>
    /// Handles both PIT-36 and PIT-36L; the loader maps both to TypDeklaracji.PIT36_L.
    /// </summary>
    [Document(TypDeklaracji.PIT36_L)]
    public class Pit36Document : BaseDocument, IDocument
    {
        public Pit36Document(
            Signer signer, 
            IProgramFKClass program,
            SynchronizationClass synch, 
            Podatek podatek,
            string data_dir,
            SOAPMeltalix soap) 
            : base(signer, program, synch, podatek, data_dir, soap) { }

        /// <summary>
        /// Exceptions inside the try, including a missing "ident_wlasciciela" key, are returned
        /// with IsError true instead of being thrown.
        /// </summary>
        public SendResult Send(bool sign)
        {
            SendResult ret = new SendResult();
            try
            {
                string editorContent = this.podatek.EdekXml;
                string contentBase64 = base.GetBase64String(editorContent);
                string signatureBase64 = string.Empty;
                // Without signing, an empty signature string is sent.
                if (sign)
                {
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                // TypFormularza == "36L" is true only for entries the Insert loader built from a
                // PIT-36L template; "36" gives false.
                this.status = this.synch.SendRocznyPit(this.podatek.NIP, 
                    this.podatek.Zmienne["ident_wlasciciela"].ToString(),
                    this.podatek.Rok, 
                    this.podatek.Elementy,
                    this.podatek.DataRealizacji, 
                    this.podatek.TypFormularza == "36L", 
                    this.podatek.Zaplacono, 
                    this.podatek.Notatka,
                    contentBase64, 
                    signatureBase64, 
					out request_id);
                if ((this.status == 0) || (this.status == 1))
                {
                    // Both variants use the same message.
                    ret.Msg = "Wysłano deklaracje PIT-36";
                }
                else
                {
                    // request_id becomes Msg through the catch below, with IsError true.
                    throw new Exception(request_id);
                }
                ret.IsError = false;

            }
            catch(Exception exception)
            {
                ret.IsError = true;
                ret.Msg = exception.Message;
            }
            return ret;
        }
    }
}
