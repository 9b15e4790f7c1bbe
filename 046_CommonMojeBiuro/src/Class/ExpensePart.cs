/*
 * Models the nested parts of an expense: each Expense holds parts keyed by string, and each part
 * holds VAT content rows the same way. The2 has a slot for both an expense_part and an
 * expense_part_vat_content, so one wrapper type serves both dictionaries. The1 wraps a single
 * Expense inside ExpenseRequest, and Request carries only a status.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class ExpensePart : ErrorsRequest
    {
        [JsonProperty("schema")]
        public string Schema { get; set; }

        [JsonProperty("brutto")]
        public decimal Brutto { get; set; }

        [JsonProperty("vat_code")]
        public IdObj VatCode { get; set; }

        [JsonProperty("vehicle")]
        public IdObj Vehicle { get; set; }

        /// <summary>
        /// Sits beside the Vehicle reference, so the vehicle id can appear both as a nested object
        /// and as a flat number.
        /// </summary>
        [JsonProperty("vehicle_id")]
        public long VehicleId { get; set; }

        [JsonProperty("expense_part_vat_contents")]
        public Dictionary<string, The2> ExpensePartVatContents { get; set; }
    }

    public class ExpensePartVatContent
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("netto")]
        public decimal Netto { get; set; }

        [JsonProperty("tax")]
        public decimal Tax { get; set; }

        [JsonProperty("brutto")]
        public decimal Brutto { get; set; }

        /// <summary>
        /// The VAT-register netto and tax are kept next to the plain netto and tax, so the two
        /// pairs can hold different amounts.
        /// </summary>
        [JsonProperty("vatregister_netto")]
        public decimal VatregisterNetto { get; set; }

        [JsonProperty("vatregister_tax")]
        public decimal VatregisterTax { get; set; }

        [JsonProperty("vat_code")]
        public IdObj VatCode { get; set; }
    }

    public class The2
    {
        [JsonProperty("expense_part")]
        public ExpensePart ExpensePart { get; set; }

        [JsonProperty("expense_part_vat_content")]
        public ExpensePartVatContent ExpensePartVatContent { get; set; }
    }

    public class The1
    {
        [JsonProperty("expense")]
        public Expense Expense { get; set; }
    }

    public class ExpenseRequest
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("expenses")]
        public Dictionary<string, The1> Expenses { get; set; } = new Dictionary<string, The1>();
    }

    public class Request
    {
        [JsonProperty("status")]
        public Status Status { get; set; }
    }

}
