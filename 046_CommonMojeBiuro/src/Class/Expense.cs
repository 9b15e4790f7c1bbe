/*
 * Models an expense document in the shape the JSON API reads and writes, with payment details and
 * a string-keyed dictionary of parts. Because it inherits ErrorsRequest, a response that rejects
 * the expense fills Errors on this same object. Several properties start with fixed values, so an
 * expense built in code sends them unless changed.
 */
using System;
using System.Collections.Generic;
using Meltalix.Data.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class Expense : ErrorsRequest, IAddedObject
    {
        /// <summary>
        /// Nullable, so an expense not yet stored can carry no id, which Newtonsoft writes as null
        /// under its default settings.
        /// </summary>
        [JsonProperty("id")]
        public long? Id { get; set; }

        [JsonProperty("fullnumber")]
        public string Fullnumber { get; set; }

        /// <summary>
        /// These dates are non-nullable, so any left unset hold DateTime.MinValue and are
        /// serialized as that value.
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("taxregister_date")]
        public DateTime TaxregisterDate { get; set; }

        [JsonProperty("vatregister_date")]
        public DateTime VatregisterDate { get; set; }

        [JsonProperty("payment_date")]
        public DateTime PaymentDate { get; set; }

        [JsonProperty("payment_method")]
        public string PaymentMethod { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("schema_vat_cashbox")]
        public long SchemaVatCashbox { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; } = "invoice";

        /// <summary>
        /// Defaults to 1 here; callers wanting an unpaid expense must set it explicitly.
        /// </summary>
        [JsonProperty("paid")]
        public long Paid { get; set; } = 1;

        [JsonProperty("wnt")]
        public long Wnt { get; set; }

        [JsonProperty("service_import")]
        public long ServiceImport { get; set; }

        [JsonProperty("service_import2")]
        public long ServiceImport2 { get; set; }

        [JsonProperty("cargo_import")]
        public long CargoImport { get; set; }

        [JsonProperty("accounting_effect")]
        public string AccountingEffect { get; set; } = "kpir_and_vat";

        [JsonProperty("split_payment")]
        public long SplitPayment { get; set; }

        [JsonProperty("netto")]
        public decimal? Netto { get; set; }

        [JsonProperty("brutto")]
        public decimal? Brutto { get; set; }

        [JsonProperty("warehouse_type")]
        public string WarehouseType { get; set; } = "extended";

        [JsonProperty("contractor")]
        public IdObj Contractor { get; set; }

        [JsonProperty("payment")]
        public Payment Payment { get; set; }

        [JsonProperty("price_type")]
        public string PriceType { get; set; }

        [JsonProperty("expense_parts")]
        public Dictionary<string, The2> ExpenseParts { get; set; }
    }

    public class Payment
    {
        /// <summary>
        /// Has no JsonProperty, so Newtonsoft uses the key "Date" as written.
        /// </summary>
        public string Date { get; set; }
    }
}
