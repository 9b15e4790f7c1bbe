/*
 * Sends a PIT4 Podatek through SynchronizationClass.SendPIT4R with the year, month, Kwota,
 * DataZaplaty, Zaplacono and Notatka, plus the base64 EdekXml and an optional base64 signature.
 * Status 0 or 1 produces a success message; any other status or exception produces an error
 * SendResult.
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
    [Document(TypDeklaracji.PIT4)]
    public class Pit4Document : BaseDocument, IDocument
    {
        public Pit4Document
            (Signer signer, 
            IProgramFKClass program, 
            SynchronizationClass synch, 
            Podatek podatek,
            string data_dir,
            SOAPMeltalix soap) 
            : base(signer, program, synch, podatek, data_dir, soap)
        {

        }

        /// <summary>
        /// Send reports failures only through the returned object, via IsError and Msg.
        /// </summary>
        public SendResult Send(bool sign)
        {
            SendResult ret = new SendResult();
            try
            {
                string editorContent = this.podatek.EdekXml;
                string contentBase64 = base.GetBase64String(editorContent);
                string signatureBase64 = string.Empty;
                if (sign)
                {
                    // The signature is made over the plain XML and then base64-encoded; unsigned
                    // sends pass an empty string.
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                this.status = this.synch.SendPIT4R(this.podatek.NIP, 
                    this.podatek.Rok, 
                    this.podatek.Miesiac, 
                    this.podatek.Kwota,
                    this.podatek.DataZaplaty, 
                    this.podatek.Zaplacono, 
                    this.podatek.Notatka, 
                    contentBase64, 
                    signatureBase64,
					out request_id);

                if ((this.status == 0) || (this.status == 1))
                {
                    ret.Msg = "Wysłano deklaracje PIT-4";
                }
                else
                {
                    // Thrown only to reach the catch below, which stores request_id in Msg and
                    // sets IsError.
                    throw new Exception(request_id);
                }
                // Reached only after a success status.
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
