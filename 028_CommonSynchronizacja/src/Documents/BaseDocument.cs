/*
 * BaseDocument holds the dependencies shared by all tax declaration documents and provides a
 * factory that maps each TypDeklaracji to its document class. Cit8Document shows the send path:
 * the stored e-declaration XML is Base64-encoded, an optional signature string is built through
 * GetSignedXml and encoded the same way, and both go to SynchronizationClass.SendCIT. The service
 * status is kept for the Status property, and any failure, including an unaccepted status, comes
 * back as an error SendResult rather than as an exception.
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
using System.Text;

namespace Common.Synchronizacja.Documents
{
    public class BaseDocument
    {
        /// <summary>
        /// These fields are set only by the constructor and are shared by derived documents.
        /// </summary>
        protected IProgramFKClass program;
        protected SynchronizationClass synch;
        protected Podatek podatek;
        protected SOAPMeltalix soap;
        protected Signer signer;

        public BaseDocument(Signer signer, IProgramFKClass program, SynchronizationClass synch, Podatek podatek, string data_dir, SOAPMeltalix soap)
        {
            this.signer = signer;
            this.synch = synch;
            this.program = program;
            this.podatek = podatek;
            this.data_dir = data_dir;
            this.soap = soap;
        }

        protected string GetSignedXml(string xml)
        {
            return xml;
        }

        /// <summary>
        /// The input is encoded as UTF-8 bytes and then as Base64; for example, "ab" becomes
        /// "YWI=".
        /// </summary>
        protected string GetBase64String(string input)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
        }

        /// <summary>
        /// Holds the status returned by the last send call; it stays 0 until Send runs.
        /// </summary>
        protected int status = 0;
        public int Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Working directory supplied by the caller; InfoWWWSender passes a subfolder named after
        /// the current day.
        /// </summary>
        protected string data_dir = string.Empty;

        /// <summary>
        /// Returns null for any declaration type that has no case, CIT8 among the handled ones, so
        /// callers must check for null. InfoWWWSender casts the result to IDocument, so every class
        /// created here must implement it.
        /// </summary>
        public static BaseDocument Create(TypDeklaracji typ, Signer singer, IProgramFKClass program, SynchronizationClass synch, Podatek podatek, string data_dir, SOAPMeltalix soap)
        {
            switch (typ)
            {
                case TypDeklaracji.CIT8://CIT8
                    return new Cit8Document(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.PIT36_L://PIT - 36
                    return new Pit36Document(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.PIT4://PIT- 4
                    return new Pit4Document(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.VAT7://VAT -7
                    return new Vat7Document(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.ZUS_DRA://DRA
                    return new DraDocument(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.PIT5_L://PIT-5
                    return new Pit5Document(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.PIT28://PIT-28
                    return new Pit28Document(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.VAT_9M://VAT-9M
                    return new Vat9MDocument(singer, program, synch, podatek, data_dir, soap);
                case TypDeklaracji.PPK://PPK
                    return new PPKDocument(singer, program, synch, podatek, data_dir, soap);
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// The attribute ties the class to its declaration type.
    /// </summary>
    [Document(TypDeklaracji.CIT8)]
    public class Cit8Document : BaseDocument, IDocument
    {
        public Cit8Document(Signer signer, IProgramFKClass program, SynchronizationClass synch, Podatek podatek, string data_dir, SOAPMeltalix soap) : base(signer, program, synch, podatek, data_dir, soap)
        {
        }

        /// <summary>
        /// Never lets an exception escape: any failure, including a rejected status, is turned into
        /// an error result.
        /// </summary>
        public SendResult Send(bool sign)
        {
            SendResult result = new SendResult();

            try
            {
                string e_xml = podatek.EdekXml;

                string e_xml_base64 = GetBase64String(e_xml);

                // When sign is false, an empty string is sent as the signature.
                string e_sig_file = string.Empty;

                if (sign)
                {
                    e_sig_file = GetSignedXml(e_xml);
                    // The signature is sent Base64-encoded, like the declaration itself.
                    e_sig_file = GetBase64String(e_sig_file);
                }

                string msg;

                status = synch.SendCIT(podatek.NIP, podatek.Rok, podatek.Miesiac, podatek.Elementy,
                    podatek.DataRealizacji, "30", podatek.Zaplacono, e_xml_base64, e_sig_file, out msg);

                // Only statuses 0 and 1 count as accepted; any other status is thrown with the
                // service message so that the catch block below records it.
                if (status == 0 || status == 1)
                    result.Msg += "Wysłano deklaracje CIT-8";
                else
                    throw new Exception(msg);

                result.IsError = false;
            }
            catch (Exception ex)
            {
                result.IsError = true;
                // The catch block replaces any message text with the exception message.
                result.Msg = ex.Message;
            }

            return result;
        }
    }
}
