/*
 * Sends a PPK Podatek through SynchronizationClass.SendPitPPK with its base64 EdekXml and an
 * optional base64 signature. Status 0 or 1 maps to success, and any other status or exception maps
 * to an error SendResult.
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
	[Document(TypDeklaracji.PPK)]
	public class PPKDocument : BaseDocument, IDocument
	{

		public PPKDocument(
			Signer signer,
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
				// Unsigned sends pass an empty signature string.
				if (sign)
				{
					signatureBase64 = base.GetSignedXml(editorContent);
					signatureBase64 = base.GetBase64String(signatureBase64);
				}

				string request_id = string.Empty;
				// The current local time, DateTime.Now, is passed as a second date alongside
				// DataZaplaty.
				this.status = this.synch.SendPitPPK(this.podatek.NIP,
					this.podatek.Rok,
					this.podatek.Miesiac,
					this.podatek.Kwota,
					this.podatek.DataZaplaty,
					DateTime.Now,
					this.podatek.Notatka,
					this.podatek.Zaplacono,
					contentBase64,
					signatureBase64, out request_id);
				if ((this.status == 0) || (this.status == 1))
				{
					ret.Msg = "Wysłano deklarację PPK";
				}
				else
				{
					// request_id is thrown as the message and caught below, so callers see it in
					// Msg with IsError true.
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
