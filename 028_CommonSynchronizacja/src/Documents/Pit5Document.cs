/*
 * Sends PIT-5 and PIT-5L Podatek objects through SynchronizationClass.SendPit5. The base64 EdekXml
 * and optional base64 signature go with the year, month, a dash-free "ident_wlasciciela",
 * Elementy, DataZaplaty, an L-form flag and the boolean "kwartal" variable. Status 0 or 1 is
 * success; any other status or exception becomes an error SendResult.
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
    /// Handles PIT-5 and PIT-5L; the loader maps both to TypDeklaracji.PIT5_L.
    /// </summary>
    [Document(TypDeklaracji.PIT5_L)]
    public class Pit5Document : BaseDocument, IDocument
    {
        public Pit5Document
            (Signer signer, 
            IProgramFKClass program, 
            SynchronizationClass synch, 
            Podatek podatek,
            string data_dir,
            SOAPMeltalix soap) 
            : base(signer, program, synch, podatek, data_dir, soap)
        {

        }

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
                    // Signing uses the raw XML, and the result is base64-encoded like the content.
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                // Zmienne must hold "ident_wlasciciela" and a boxed bool under "kwartal"; a
                // missing key or another type throws, and Send returns the error. Dashes are
                // removed, so "12-34" is sent as "1234".
                this.status = this.synch.SendPit5(this.podatek.NIP, 
                    this.podatek.Rok, 
                    this.podatek.Miesiac,
                    this.podatek.Zmienne["ident_wlasciciela"].ToString().Replace("-", ""),
                    this.podatek.Elementy, 
                    this.podatek.DataZaplaty, 
                    this.podatek.TypFormularza == "5L", 
                    this.podatek.Notatka, 
                    this.podatek.Zaplacono,
                    contentBase64, 
                    signatureBase64,
                    (bool)this.podatek.Zmienne["kwartal"],
					out request_id);

                if ((this.status == 0) || (this.status == 1))
                {
                    // The message names PIT-5 for the L variant as well.
                    ret.Msg = "Wysłano deklaracje PIT-5";
                }
                else
                {
                    // request_id reaches Msg through the catch below.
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
