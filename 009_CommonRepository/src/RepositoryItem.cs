/*
 * Holds one register document read from the accounting program, plus read-only views derived from
 * it. These views cover totals summed from the positions, the VAT period parsed to a date, the PDF
 * file as base64, and multi-line text blocks for address, amounts, VAT and correction.
 * RepositorySender reads these properties to build the service call, then writes IDWeb and IsSend
 * back. Because every derived value is computed on each read, changes to fields or positions show
 * up immediately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Common.Repository
{
    
    /// <summary>
    /// Every string field starts as an empty string, so the text builders and the sender's ToLatin
    /// calls get a non-null value unless a setter assigns null.
    /// </summary>
    public class RepositoryItem
    {
        private int id_fk;
        private int id_knt_meltalix;

        private int doc_type;
        private string nip = string.Empty;
        private string knt_name = string.Empty;
        private string province = string.Empty;
        private string city = string.Empty;
        private string street = string.Empty;
        private string house_nr = string.Empty;
        private string room_nr = string.Empty;
        private string zip = string.Empty;
        private string postname = string.Empty;
        private string phone = string.Empty;
        private string email = string.Empty;
        private string fvat_number = string.Empty; //FVA 123/11/2012
        private string category_name = string.Empty;
        private string description = string.Empty;
        private string register_name = string.Empty;
        private bool is_correction;
        private string correction_number = string.Empty;
        private DateTime date_income;
        private DateTime date_doc;
        private DateTime date_sale;
        private DateTime date_payment;
        private bool is_vat;
        private string okres_vat = string.Empty;
        private string payment_type = string.Empty;
        private string pdf_path = string.Empty;

        private List<RepositoryLineItem> positions;
        /// <summary>
        /// This is set from RepositoryLog when the document is loaded, and set to true by the
        /// sender after a successful send.
        /// </summary>
        public bool IsSend { get; set; }
        public int Id_FK
        {
            set { id_fk = value; }
            get { return id_fk; }
        }
        public int Id_KntMeltalix
        {
            set { id_knt_meltalix = value; }
            get { return id_knt_meltalix; }
        }

        public int DocType
        {
            set { doc_type = value; }
            get { return doc_type; }
        }
        public string NIP
        {
            set { nip = value; }
            get { return nip; }
        }
        public string KntName
        {
            set { knt_name = value; }
            get { return knt_name; }
        }
        public string Province
        {
            set { province = value; }
            get { return province; }
        }
        public string City
        {
            set { city = value; }
            get { return city; }
        }
        public string Street
        {
            set { street = value; }
            get { return street; }
        }
        public string HouseNr
        {
            set { house_nr = value; }
            get { return house_nr; }
        }
        public string RoomNr
        {
            set { room_nr = value; }
            get { return room_nr; }
        }
        public string Zip
        {
            set { zip = value; }
            get { return zip; }
        }
        public string Postname
        {
            set { postname = value; }
            get { return postname; }
        }
        public string Phone
        {
            set { phone = value; }
            get { return phone; }
        }
        public string Email
        {
            set { email = value; }
            get { return email; }
        }
        public string FvatNumber
        {
            set { fvat_number = value; }
            get { return fvat_number; }
        }
        public string CategoryName
        {
            set { category_name = value; }
            get { return category_name; }
        }
        public string Description
        {
            set { description = value; }
            get { return description; }
        }
        public string RegisterName
        {
            set { register_name = value; }
            get { return register_name; }
        }
        public bool IsCorrection
        {
            set { is_correction = value; }
            get { return is_correction; }
        }
        public string CorrectionNumber
        {
            set { correction_number = value; }
            get { return correction_number; }
        }
        public DateTime DateIncome
        {
            set { date_income = value; }
            get { return date_income; }
        }
        public DateTime DataDoc
        {
            set { date_doc = value; }
            get { return date_doc; }
        }
        public DateTime DateSale
        {
            set { date_sale = value; }
            get { return date_sale; }
        }
        public DateTime DatePayment
        {
            set { date_payment = value; }
            get { return date_payment; }
        }
        public bool IsVat
        {
            set { is_vat = value; }
            get { return is_vat; }
        }
        /// <summary>
        /// Only a six-digit yyyyMM value is parsed, for example "201302" gives 2013-02-01. An empty
        /// value or any other length, such as "02-2013", gives DateTime.MinValue.
        /// </summary>
        public DateTime DateVat
        {
            get
            {
                if (string.IsNullOrEmpty(okres_vat))
                {
                    return DateTime.MinValue;
                }
                if (okres_vat.Length == 6)
                {
                    // Convert.ToInt32 throws on non-digit text, and a month outside 1 to 12 makes
                    // the DateTime constructor throw, so a malformed six-character period fails
                    // the read.
                    int rrrr = Convert.ToInt32(okres_vat.Substring(0, 4));
                    int mm = Convert.ToInt32(okres_vat.Substring(4));
                    return new DateTime(rrrr, mm, 1);
                }
                return DateTime.MinValue;
            }
        }
        public string OkresVat
        {
            set { okres_vat = value; }
            get { return okres_vat; }
        }
        public string PaymentType
        {
            set { payment_type = value; }
            get { return payment_type; }
        }
        public List<RepositoryLineItem> Positions
        {
            get { return positions; }
            set { positions = value; }
        }
       
        /// <summary>
        /// Each total sums the unrounded line values, then rounds to two places with the default
        /// banker's rounding. For example, lines of 10.004 and 0.001 sum to 10.005, which rounds to
        /// 10.00. With no position list the total is 0.
        /// </summary>
        public decimal TotalNetto
        {
            get
            {
                if (positions == null)
                {
                    return 0;
                }
                return Math.Round(positions.Sum(z => z.Netto), 2);
            }
        }
        public decimal TotalVat
        {
            get
            {
                if (positions == null)
                {
                    return 0;
                }
                return Math.Round(positions.Sum(a => a.Vat), 2);
            }
        }
        public decimal TotalBrutto
        {
            get
            {
                if (positions == null)
                {
                    return 0;
                }
                return Math.Round(positions.Sum(a => a.Brutto), 2);
            }
        }
        public string PdfPath
        {
            set { pdf_path = value; }
            get { return pdf_path; }
        }
        /// <summary>
        /// The file is read in full on every access. A missing file, or an empty or null path,
        /// gives an empty string instead of an exception.
        /// </summary>
        public string PdfBase64
        {
            get
            {
                if (!System.IO.File.Exists(pdf_path))
                {
                    return string.Empty;
                }
                return Convert.ToBase64String(System.IO.File.ReadAllBytes(pdf_path));
            }
        }
        /// <summary>
        /// Builds up to six lines. The name line is always written, even if empty. A street line
        /// such as "Long 5/2" is written only when the street is set; house and room numbers are
        /// appended only inside it. Trailing newlines are trimmed, so a document with only a name
        /// yields just the name.
        /// </summary>
        public string KntAdress
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                //1
                sb.Append(knt_name + "\n");
                //2
                if (!string.IsNullOrEmpty(street))
                {
                    sb.Append(street);
                    if (!string.IsNullOrEmpty(house_nr))
                    {
                        sb.Append(" " + house_nr);
                    }
                    if (!string.IsNullOrEmpty(room_nr))
                    {
                        sb.Append("/" + room_nr);
                    }
                    sb.Append("\n");
                }
                //3
                if (!string.IsNullOrEmpty(zip))
                {
                    sb.Append(zip);
                    if (!string.IsNullOrEmpty(postname))
                    {
                        sb.Append(" " + postname);
                    }
                    sb.Append("\n");
                }
                //4
                if (!string.IsNullOrEmpty(province))
                {
                    // The "woj.: " prefix and the other labels below are written as they stand.
                    sb.Append("woj.: " + province + "\n");
                }
                //5
                if (!string.IsNullOrEmpty(phone))
                {
                    sb.Append("Tel.: " + phone + "\n");
                }
                //6
                if (!string.IsNullOrEmpty(email))
                {
                    sb.Append("Adres e-mail: " + email);
                }
                // TrimEnd drops the last newline left by whichever block was written last. The
                // e-mail line adds none of its own.
                return sb.ToString().TrimEnd('\n');
            }
        }
        /// <summary>
        /// The "n2" format follows the current culture, so group and decimal separators depend on
        /// the machine. For example, 1300.5 may show as "1,300.50" or "1 300,50".
        /// </summary>
        public string Kwoty
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Netto:  " + TotalNetto.ToString("n2") + "\n");
                sb.Append("VAT:    " + TotalVat.ToString("n2") + "\n");
                sb.Append("Brutto: " + TotalBrutto.ToString("n2"));
                return sb.ToString();
            }
        }
        /// <summary>
        /// Gives "TAK\n" or "NIE\n" followed by the raw period text. The newline stays even when no
        /// period is set.
        /// </summary>
        public string VatInfo
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (is_vat)
                {
                    sb.Append("TAK\n");
                }
                else
                {
                    sb.Append("NIE\n");
                }
                if (!string.IsNullOrEmpty(okres_vat))
                {
                    sb.Append(okres_vat);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Uses the same layout as VatInfo, with the corrected document's number after the flag.
        /// </summary>
        public string KorektaInfo
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (is_correction)
                {
                    sb.Append("TAK\n");
                }
                else
                {
                    sb.Append("NIE\n");
                }
                if (!string.IsNullOrEmpty(correction_number))
                {
                    sb.Append(correction_number);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Holds the online ID. It goes out to the service by ref and the service's returned ID is
        /// written back here, so a second send of the same object carries the earlier ID.
        /// </summary>
        public string IDWeb { get; set; } = string.Empty;
    }
}
