/*
 * Sends a ZUS_DRA Podatek through SynchronizationClass and reports the outcome as a SendResult.
 * Send base64-encodes the stored EdekXml, optionally signs it, then picks SendDRA or
 * SendZusWspolnik according to the boolean "wspolnik" variable. Status 0 or 1 counts as sent, and
 * every other status or exception becomes an error result.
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
    [Document(TypDeklaracji.ZUS_DRA)]
    public class DraDocument : BaseDocument, IDocument
    {
        public DraDocument(
            Signer signer, 
            IProgramFKClass program, 
            SynchronizationClass synch, 
            Podatek podatek,
            string data_dir,
            SOAPMeltalix soap) 
            : base(signer, program, synch, podatek, data_dir, soap) { }

        /// <summary>
        /// Exceptions raised inside the try are returned in Msg with IsError true instead of
        /// propagating.
        /// </summary>
        public SendResult Send(bool sign)
        {
            SendResult ret = new SendResult();
            try
            {
                string editorContent = this.podatek.EdekXml;
                string contentBase64 = base.GetBase64String(editorContent);
                string signatureBase64 = string.Empty;
                // The signature is computed over the plain XML text and then base64-encoded;
                // without signing, an empty string is sent.
                if (sign)
                {
                    signatureBase64 = base.GetSignedXml(editorContent);
                    signatureBase64 = base.GetBase64String(signatureBase64);
                }

                string request_id = string.Empty;
                // Zmienne must hold "wspolnik" as a boxed bool. A missing key or a value of
                // another type throws and ends as an error result. The Insert loader sets it to
                // false.
                if (!(bool)this.podatek.Zmienne["wspolnik"])
                {
                    this.status = this.synch.SendDRA(this.podatek.NIP,
                        this.podatek.Rok,
                        this.podatek.Miesiac,
                        this.podatek.Kwota,
                        this.podatek.DataZaplaty,
                        "S",
                        this.podatek.Zmienne["numer"].ToString(),
                        this.podatek.Zmienne["deklaracja"].ToString(),
                        this.podatek.Zaplacono,
                        this.podatek.Notatka,
                        contentBase64,
                        signatureBase64,
					    out request_id);
                }
                else
                {
                    // This branch reads "ident_wspolnik" with its dashes removed and does not pass
                    // Notatka.
                    this.status = this.synch.SendZusWspolnik(
                        this.podatek.NIP,
                        this.podatek.Rok,
                        this.podatek.Miesiac,
                        this.podatek.Zmienne["ident_wspolnik"].ToString().Replace("-", ""),
                        this.podatek.Kwota,
                        this.podatek.DataZaplaty,
                        "S",
                        this.podatek.Zmienne["numer"].ToString(),
                        this.podatek.Zmienne["deklaracja"].ToString(),
                        this.podatek.Zaplacono,                       
                        contentBase64,
                        signatureBase64,
                        out request_id);
                }
                if ((this.status == 0) || (this.status == 1))
                {
                    // Appends to Msg, so any text SendResult starts with is kept.
                    ret.Msg = ret.Msg + "Wysłano deklaracje ZUS-DRA";
                }
                else
                {
                    // request_id becomes the message, so the catch below turns a rejected status
                    // into IsError true with that text.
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
