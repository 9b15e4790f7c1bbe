/*
 * Sends VAT7 Podatek objects through SynchronizationClass.SendVat with the year, month, Elementy,
 * DataZaplaty, Zaplacono, Notatka, the base64 EdekXml and an optional base64 signature. Status 0
 * or 1 yields a success message, and any other status or exception yields an error SendResult.
 */
using System;
using Common.Core.Sign;
using Common.Enums;
using Common.Synchronizacja.Attributes;
using Common.Synchronizacja.Classes;
using Common.Synchronizacja.Interfaces;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Synchronizacja.Documents
{
    /// <summary>
    /// Handles VAT-7, VAT-7K and VAT-7D, all loaded as TypDeklaracji.VAT7.
    /// </summary>
    [Document(TypDeklaracji.VAT7)]
    public class Vat7Document : BaseDocument, IDocument
    {
        public Vat7Document(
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
                if (sign)
                {
                    // The signature covers the plain XML text and is then base64-encoded; without
                    // signing, an empty string goes out.
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                // TypFormularza == "7K" is the only form distinction sent. The Insert loader sets
                // "7K" for VAT-7 periods over 31 days, and both "7" and "7D" send false.
                this.status = this.synch.SendVat(this.podatek.NIP,
                    this.podatek.Rok, 
                    this.podatek.Miesiac, 
                    this.podatek.Elementy,
                    this.podatek.DataZaplaty,
                    this.podatek.Zaplacono, 
                    this.podatek.TypFormularza == "7K",
                    this.podatek.Notatka,
                    contentBase64, 
                    signatureBase64,
					out request_id);
                if ((this.status == 0) || (this.status == 1))
                {
                    ret.Msg = "Wysłano deklaracje VAT ";
                }
                else
                {
                    // A rejected status is rethrown with request_id as the message, so the catch
                    // records it in Msg.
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
