namespace Meltalix.Business.MeltalixService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class InvoiceInfoItem {
        
        private string nipField;
        
        private string countField;

        public string nip {
            get {
                return this.nipField;
            }
            set {
                this.nipField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class hrUserDocument {
        
        private string idField;
        
        private string company_nipField;
        
        private string dateField;
        
        private string original_nameField;
        
        private string mimeField;
        
        private string sizeField;
        
        private string descriptionField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string company_nip {
            get {
                return this.company_nipField;
            }
            set {
                this.company_nipField = value;
            }
        }
        
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string original_name {
            get {
                return this.original_nameField;
            }
            set {
                this.original_nameField = value;
            }
        }
        
        public string mime {
            get {
                return this.mimeField;
            }
            set {
                this.mimeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class absenceItem {
        
        private string startField;
        
        private string stopField;
        
        private string typeField;
        
        private string type_nameField;

        public string start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        public string stop {
            get {
                return this.stopField;
            }
            set {
                this.stopField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string type_name {
            get {
                return this.type_nameField;
            }
            set {
                this.type_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class parttimeTimeItem {
        
        private string yearField;
        
        private string monthField;
        
        private string hoursField;
        
        private string minutesField;

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string hours {
            get {
                return this.hoursField;
            }
            set {
                this.hoursField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string minutes {
            get {
                return this.minutesField;
            }
            set {
                this.minutesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class correctedInvoiceLine {
        
        private string posField;
        
        private string goodsNameField;
        
        private string unitField;
        
        private string pkwiuField;
        
        private string oldPriceField;
        
        private string oldQuantityField;
        
        private string oldNetField;
        
        private string oldVatField;
        
        private string oldVatRateField;
        
        private string oldGrossField;
        
        private string priceField;
        
        private string quantityField;
        
        private string netField;
        
        private string vatField;
        
        private string vatRateField;
        
        private string grossField;

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string pos {
            get {
                return this.posField;
            }
            set {
                this.posField = value;
            }
        }
        
        public string goodsName {
            get {
                return this.goodsNameField;
            }
            set {
                this.goodsNameField = value;
            }
        }
        
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        public string pkwiu {
            get {
                return this.pkwiuField;
            }
            set {
                this.pkwiuField = value;
            }
        }
        
        public string oldPrice {
            get {
                return this.oldPriceField;
            }
            set {
                this.oldPriceField = value;
            }
        }
        
        public string oldQuantity {
            get {
                return this.oldQuantityField;
            }
            set {
                this.oldQuantityField = value;
            }
        }
        
        public string oldNet {
            get {
                return this.oldNetField;
            }
            set {
                this.oldNetField = value;
            }
        }
        
        public string oldVat {
            get {
                return this.oldVatField;
            }
            set {
                this.oldVatField = value;
            }
        }
        
        public string oldVatRate {
            get {
                return this.oldVatRateField;
            }
            set {
                this.oldVatRateField = value;
            }
        }
        
        public string oldGross {
            get {
                return this.oldGrossField;
            }
            set {
                this.oldGrossField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class correctedInvoice {
        
        private string idField;
        
        private string ownerField;
        
        private string numberField;
        
        private string issueDateField;
        
        private string saleDateField;
        
        private string paymentDateField;
        
        private string payMethodField;
        
        private string placeField;
        
        private string oldNumberField;
        
        private string oldIssueDateField;
        
        private string oldSaleDateField;
        
        private string reasonField;
        
        private string buyerNameField;
        
        private string buyerAddressField;
        
        private string buyerAddress2Field;
        
        private string buyerNipField;
        
        private string oldNetField;
        
        private string oldVatField;
        
        private string oldGrossField;
        
        private string netField;
        
        private string vatField;
        
        private string grossField;
        
        private string paidField;
        
        private correctedInvoiceLine[] linesField;
        
        private taxLine[] taxesField;
        
        private taxLine[] oldTaxesField;
        
        private string notesField;
        
        private string recipientNameField;
        
        private string recipientAddressField;
        
        private string recipientAddress2Field;
        
        private string recipientNipField;
        
        private string ediXmlField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string issueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        public string saleDate {
            get {
                return this.saleDateField;
            }
            set {
                this.saleDateField = value;
            }
        }
        
        public string paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string payMethod {
            get {
                return this.payMethodField;
            }
            set {
                this.payMethodField = value;
            }
        }
        
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        public string oldNumber {
            get {
                return this.oldNumberField;
            }
            set {
                this.oldNumberField = value;
            }
        }
        
        public string oldIssueDate {
            get {
                return this.oldIssueDateField;
            }
            set {
                this.oldIssueDateField = value;
            }
        }
        
        public string oldSaleDate {
            get {
                return this.oldSaleDateField;
            }
            set {
                this.oldSaleDateField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string buyerName {
            get {
                return this.buyerNameField;
            }
            set {
                this.buyerNameField = value;
            }
        }
        
        public string buyerAddress {
            get {
                return this.buyerAddressField;
            }
            set {
                this.buyerAddressField = value;
            }
        }
        
        public string buyerAddress2 {
            get {
                return this.buyerAddress2Field;
            }
            set {
                this.buyerAddress2Field = value;
            }
        }
        
        public string buyerNip {
            get {
                return this.buyerNipField;
            }
            set {
                this.buyerNipField = value;
            }
        }
        
        public string oldNet {
            get {
                return this.oldNetField;
            }
            set {
                this.oldNetField = value;
            }
        }
        
        public string oldVat {
            get {
                return this.oldVatField;
            }
            set {
                this.oldVatField = value;
            }
        }
        
        public string oldGross {
            get {
                return this.oldGrossField;
            }
            set {
                this.oldGrossField = value;
            }
        }
        
        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        public correctedInvoiceLine[] lines {
            get {
                return this.linesField;
            }
            set {
                this.linesField = value;
            }
        }
        
        public taxLine[] taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        public taxLine[] oldTaxes {
            get {
                return this.oldTaxesField;
            }
            set {
                this.oldTaxesField = value;
            }
        }
        
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string recipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        public string recipientAddress {
            get {
                return this.recipientAddressField;
            }
            set {
                this.recipientAddressField = value;
            }
        }
        
        public string recipientAddress2 {
            get {
                return this.recipientAddress2Field;
            }
            set {
                this.recipientAddress2Field = value;
            }
        }
        
        public string recipientNip {
            get {
                return this.recipientNipField;
            }
            set {
                this.recipientNipField = value;
            }
        }
        
        public string ediXml {
            get {
                return this.ediXmlField;
            }
            set {
                this.ediXmlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class taxLine {
        
        private string netField;
        
        private string vatField;
        
        private string vatRateField;
        
        private string grossField;

        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class vatLine {
        
        private string netField;
        
        private string vatField;
        
        private string grossField;
        
        private string typeField;
        
        private string vatRateField;
        
        private string countoffField;
        
        private string categoryField;
        
        private string descriptionField;

        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string countoff {
            get {
                return this.countoffField;
            }
            set {
                this.countoffField = value;
            }
        }
        
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class inboxItemEx {
        
        private string idField;
        
        private string nipField;
        
        private string timeField;
        
        private string textField;
        
        private string typeField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string nip {
            get {
                return this.nipField;
            }
            set {
                this.nipField = value;
            }
        }
        
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class inboxItem {
        
        private string idField;
        
        private string nipField;
        
        private string timeField;
        
        private string textField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string nip {
            get {
                return this.nipField;
            }
            set {
                this.nipField = value;
            }
        }
        
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class taxLineEx3 {
        
        private string vatRateField;
        
        private string netField;
        
        private string vatField;
        
        private string grossField;
        
        private string currencyNetField;
        
        private string currencyVatField;
        
        private string currencyGrossField;

        public string vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
        
        public string currencyNet {
            get {
                return this.currencyNetField;
            }
            set {
                this.currencyNetField = value;
            }
        }
        
        public string currencyVat {
            get {
                return this.currencyVatField;
            }
            set {
                this.currencyVatField = value;
            }
        }
        
        public string currencyGross {
            get {
                return this.currencyGrossField;
            }
            set {
                this.currencyGrossField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class invoiceLineEx3 {
        
        private string posField;
        
        private string goodsNameField;
        
        private string quantityField;
        
        private string unitField;
        
        private string vatRateField;
        
        private string pkwiuField;
        
        private string priceField;
        
        private string buyPriceField;
        
        private string netField;
        
        private string vatField;
        
        private string grossField;
        
        private string currencyPriceField;
        
        private string currencyBuyPriceField;
        
        private string currencyNetField;
        
        private string currencyVatField;
        
        private string currencyGrossField;

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string pos {
            get {
                return this.posField;
            }
            set {
                this.posField = value;
            }
        }
        
        public string goodsName {
            get {
                return this.goodsNameField;
            }
            set {
                this.goodsNameField = value;
            }
        }
        
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        public string vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public string pkwiu {
            get {
                return this.pkwiuField;
            }
            set {
                this.pkwiuField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string buyPrice {
            get {
                return this.buyPriceField;
            }
            set {
                this.buyPriceField = value;
            }
        }
        
        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
        
        public string currencyPrice {
            get {
                return this.currencyPriceField;
            }
            set {
                this.currencyPriceField = value;
            }
        }
        
        public string currencyBuyPrice {
            get {
                return this.currencyBuyPriceField;
            }
            set {
                this.currencyBuyPriceField = value;
            }
        }
        
        public string currencyNet {
            get {
                return this.currencyNetField;
            }
            set {
                this.currencyNetField = value;
            }
        }
        
        public string currencyVat {
            get {
                return this.currencyVatField;
            }
            set {
                this.currencyVatField = value;
            }
        }
        
        public string currencyGross {
            get {
                return this.currencyGrossField;
            }
            set {
                this.currencyGrossField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class invoiceEx3 {
        
        private string idField;
        
        private string ownerField;
        
        private string typeField;
        
        private string numberField;
        
        private string issueDateField;
        
        private string saleDateField;
        
        private string paymentDateField;
        
        private string payMethodField;
        
        private string placeField;
        
        private string buyerNipField;
        
        private string buyerNipTypeField;
        
        private string buyerNameField;
        
        private string buyerStreetField;
        
        private string buyerNumberField;
        
        private string buyerFlatField;
        
        private string buyerZipField;
        
        private string buyerCityField;
        
        private string buyerAddressExtraField;
        
        private string recipientNipField;
        
        private string recipientNipTypeField;
        
        private string recipientNameField;
        
        private string recipientStreetField;
        
        private string recipientNumberField;
        
        private string recipientFlatField;
        
        private string recipientZipField;
        
        private string recipientCityField;
        
        private string recipientAddressExtraField;
        
        private string currencyField;
        
        private string currencyRateField;
        
        private string currencySourceField;
        
        private string netField;
        
        private string vatField;
        
        private string grossField;
        
        private string currencyNetField;
        
        private string currencyVatField;
        
        private string currencyGrossField;
        
        private string bankNameField;
        
        private string bankAccountField;
        
        private string splitPaymentField;
        
        private string saleTypeField;
        
        private string templateLanguageField;
        
        private string paidField;
        
        private invoiceLineEx3[] linesField;
        
        private taxLineEx3[] taxesField;
        
        private string notesField;
        
        private string[] gtuField;
        
        private string[] proceduresField;
        
        private string ediXmlField;
        
        private string[] advancesField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string issueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        public string saleDate {
            get {
                return this.saleDateField;
            }
            set {
                this.saleDateField = value;
            }
        }
        
        public string paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string payMethod {
            get {
                return this.payMethodField;
            }
            set {
                this.payMethodField = value;
            }
        }
        
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        public string buyerNip {
            get {
                return this.buyerNipField;
            }
            set {
                this.buyerNipField = value;
            }
        }
        
        public string buyerNipType {
            get {
                return this.buyerNipTypeField;
            }
            set {
                this.buyerNipTypeField = value;
            }
        }
        
        public string buyerName {
            get {
                return this.buyerNameField;
            }
            set {
                this.buyerNameField = value;
            }
        }
        
        public string buyerStreet {
            get {
                return this.buyerStreetField;
            }
            set {
                this.buyerStreetField = value;
            }
        }
        
        public string buyerNumber {
            get {
                return this.buyerNumberField;
            }
            set {
                this.buyerNumberField = value;
            }
        }
        
        public string buyerFlat {
            get {
                return this.buyerFlatField;
            }
            set {
                this.buyerFlatField = value;
            }
        }
        
        public string buyerZip {
            get {
                return this.buyerZipField;
            }
            set {
                this.buyerZipField = value;
            }
        }
        
        public string buyerCity {
            get {
                return this.buyerCityField;
            }
            set {
                this.buyerCityField = value;
            }
        }
        
        public string buyerAddressExtra {
            get {
                return this.buyerAddressExtraField;
            }
            set {
                this.buyerAddressExtraField = value;
            }
        }
        
        public string recipientNip {
            get {
                return this.recipientNipField;
            }
            set {
                this.recipientNipField = value;
            }
        }
        
        public string recipientNipType {
            get {
                return this.recipientNipTypeField;
            }
            set {
                this.recipientNipTypeField = value;
            }
        }
        
        public string recipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        public string recipientStreet {
            get {
                return this.recipientStreetField;
            }
            set {
                this.recipientStreetField = value;
            }
        }
        
        public string recipientNumber {
            get {
                return this.recipientNumberField;
            }
            set {
                this.recipientNumberField = value;
            }
        }
        
        public string recipientFlat {
            get {
                return this.recipientFlatField;
            }
            set {
                this.recipientFlatField = value;
            }
        }
        
        public string recipientZip {
            get {
                return this.recipientZipField;
            }
            set {
                this.recipientZipField = value;
            }
        }
        
        public string recipientCity {
            get {
                return this.recipientCityField;
            }
            set {
                this.recipientCityField = value;
            }
        }
        
        public string recipientAddressExtra {
            get {
                return this.recipientAddressExtraField;
            }
            set {
                this.recipientAddressExtraField = value;
            }
        }
        
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public string currencySource {
            get {
                return this.currencySourceField;
            }
            set {
                this.currencySourceField = value;
            }
        }
        
        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
        
        public string currencyNet {
            get {
                return this.currencyNetField;
            }
            set {
                this.currencyNetField = value;
            }
        }
        
        public string currencyVat {
            get {
                return this.currencyVatField;
            }
            set {
                this.currencyVatField = value;
            }
        }
        
        public string currencyGross {
            get {
                return this.currencyGrossField;
            }
            set {
                this.currencyGrossField = value;
            }
        }
        
        public string bankName {
            get {
                return this.bankNameField;
            }
            set {
                this.bankNameField = value;
            }
        }
        
        public string bankAccount {
            get {
                return this.bankAccountField;
            }
            set {
                this.bankAccountField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string splitPayment {
            get {
                return this.splitPaymentField;
            }
            set {
                this.splitPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string saleType {
            get {
                return this.saleTypeField;
            }
            set {
                this.saleTypeField = value;
            }
        }
        
        public string templateLanguage {
            get {
                return this.templateLanguageField;
            }
            set {
                this.templateLanguageField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        public invoiceLineEx3[] lines {
            get {
                return this.linesField;
            }
            set {
                this.linesField = value;
            }
        }
        
        public taxLineEx3[] taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string[] gtu {
            get {
                return this.gtuField;
            }
            set {
                this.gtuField = value;
            }
        }
        
        public string[] procedures {
            get {
                return this.proceduresField;
            }
            set {
                this.proceduresField = value;
            }
        }
        
        public string ediXml {
            get {
                return this.ediXmlField;
            }
            set {
                this.ediXmlField = value;
            }
        }
        
        public string[] advances {
            get {
                return this.advancesField;
            }
            set {
                this.advancesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MeltalixWebApi")]
    public class invoiceEx {
        
        private string idField;
        
        private string ownerField;
        
        private string typeField;
        
        private string numberField;
        
        private string issueDateField;
        
        private string saleDateField;
        
        private string paymentDateField;
        
        private string payMethodField;
        
        private string placeField;
        
        private string buyerNameField;
        
        private string buyerAddressField;
        
        private string buyerAddress2Field;
        
        private string buyerNipField;
        
        private string netField;
        
        private string vatField;
        
        private string grossField;
        
        private string paidField;
        
        private invoiceLine[] linesField;
        
        private taxLine[] taxesField;
        
        private string notesField;
        
        private string ediXmlField;
        
        private string currencyField;
        
        private string currencySymbolField;
        
        private string[] advancesField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string issueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        public string saleDate {
            get {
                return this.saleDateField;
            }
            set {
                this.saleDateField = value;
            }
        }
        
        public string paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string payMethod {
            get {
                return this.payMethodField;
            }
            set {
                this.payMethodField = value;
            }
        }
        
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        public string buyerName {
            get {
                return this.buyerNameField;
            }
            set {
                this.buyerNameField = value;
            }
        }
        
        public string buyerAddress {
            get {
                return this.buyerAddressField;
            }
            set {
                this.buyerAddressField = value;
            }
        }
        
        public string buyerAddress2 {
            get {
                return this.buyerAddress2Field;
            }
            set {
                this.buyerAddress2Field = value;
            }
        }
        
        public string buyerNip {
            get {
                return this.buyerNipField;
            }
            set {
                this.buyerNipField = value;
            }
        }
        
        public string net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string gross {
            get {
                return this.grossField;
            }
            set {
                this.grossField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        public invoiceLine[] lines {
            get {
                return this.linesField;
            }
            set {
                this.linesField = value;
            }
        }
        
        public taxLine[] taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string ediXml {
            get {
                return this.ediXmlField;
            }
            set {
                this.ediXmlField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string currencySymbol {
            get {
                return this.currencySymbolField;
            }
            set {
                this.currencySymbolField = value;
            }
        }
        
        public string[] advances {
            get {
                return this.advancesField;
            }
            set {
                this.advancesField = value;
            }
        }
    }
}
