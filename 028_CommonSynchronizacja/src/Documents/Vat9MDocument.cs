/*
 * Sends a Vat9M Podatek through SynchronizationClass.SendVat9M with the year, month, Elementy,
 * DataZaplaty, Zaplacono, Notatka, the base64 EdekXml and an optional base64 signature, returning
 * a SendResult. Status 0 or 1 counts as sent; any other status or an exception becomes IsError
 * true with the message in Msg.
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
    public class Vat9MDocument : BaseDocument, IDocument
    {
        public Vat9MDocument(
            Signer signer, 
            IProgramFKClass program, 
            SynchronizationClass synch, 
            Podatek podatek,
            string data_dir,
            SOAPMeltalix soap) 
            : base(signer, program, synch, podatek, data_dir, soap) { }

        /// <summary>
        /// Exceptions from the try never escape; the caller checks IsError.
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
                    // Signing is done on the raw XML text, and its result is base64-encoded like
                    // the content.
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                this.status = this.synch.SendVat9M(this.podatek.NIP,
                    this.podatek.Rok,
                    this.podatek.Miesiac,
                    this.podatek.Elementy,
                    this.podatek.DataZaplaty,
                    this.podatek.Zaplacono,
                    this.podatek.Notatka, 
                    contentBase64, signatureBase64,
					out request_id);
                if ((this.status == 0) || (this.status == 1))
                {
                    ret.Msg = "Wysłano deklaracje VAT 9M";
                }
                else
                {
                    // Throws request_id so the catch below reports it as Msg.
                    throw new Exception(request_id);
                }

                // Only reached after status 0 or 1.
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
