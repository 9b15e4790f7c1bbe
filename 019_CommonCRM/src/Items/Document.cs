/*
 * Data classes shaped for XML serialization. A Document holds one Header (author, office NIP,
 * notes) and one Customer. The Customer carries registration, tax and ZUS fields, an array of
 * Person entries, and one Address, Phone and Email. The XmlIgnore-marked Specified flags follow
 * the XmlSerializer convention: when false the paired date is left out on serialization, and
 * deserializing sets the flag to true when that element is present.
 */
using System;
using System.Xml.Serialization;



namespace Common.CRM.Items
{
    public class Document
    {
        /// <summary>
        /// Holds a single Header object, not a collection.
        /// </summary>
        public Header Headers { get; set; }

        public Customer Customers { get; set; }
    }

    public class Header
    {
        public string Author { get; set; }

        public string OfficeNIP { get; set; }

        public string Notes { get; set; }

    }

    public class Email
    {
        public string Notes { get; set; }

        public string Main { get; set; }

        public string Email1 { get; set; }
    }

    public class Phone
    {
        /// <summary>
        /// The explicit backing field adds no logic, so Type behaves like an auto-property.
        /// </summary>
        private string typeField;

        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public string Notes { get; set; }

        public string Main { get; set; }

        public string Number { get; set; }
    }


    public class Address
    {
        private string typeField;

        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public string Notes { get; set; }

        public string Main { get; set; }

        public string Street { get; set; }

        public string Number { get; set; }

        public string Room { get; set; }

        public string City { get; set; }

        public string Zip { get; set; }

        public string Commune { get; set; }

        public string Powiat { get; set; }

        public string Postname { get; set; }

        public string Province { get; set; }
    }


    public class Person
    {

        private string typeField;

        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string FathersName { get; set; }

        public string MothersName { get; set; }

        public string MaidenName { get; set; }

        public string Nationality { get; set; }

        public string BornPlace { get; set; }

        public string IdType { get; set; }

        public string IdNumber { get; set; }

        public string NIP { get; set; }

        public string PESEL { get; set; }

        public string PlatnikID { get; set; }

        public string BankAccount { get; set; }

        public string PitType { get; set; }

        public string PitUS { get; set; }

        public string ZusType { get; set; }

        public string ZusID { get; set; }

        public string ZusAccount { get; set; }

        /// <summary>
        /// When absent this stays DateTime.MinValue, so ZusPreferenceEndSpecified tells a real date
        /// from a missing one.
        /// </summary>
        public System.DateTime ZusPreferenceEnd { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZusPreferenceEndSpecified { get; set; }

        public string Street { get; set; }

        public string Number { get; set; }

        public string Room { get; set; }

        public string City { get; set; }

        public string Zip { get; set; }

        public string Commune { get; set; }

        public string Powiat { get; set; }

        public string Postname { get; set; }

        public string Province { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Active is free text, not a bool, so it keeps whatever value the source holds.
        /// </summary>
        public string Active { get; set; }
    }

    public class Customer
    {
        public string Name { get; set; }

        public string NIP { get; set; }

        public string Form { get; set; }

        public string Active { get; set; }

        public string ShortName { get; set; }

        public string ZusName { get; set; }

        public string OptimaName { get; set; }


        public string PlatnikName { get; set; }

        public string REGON { get; set; }

        public string PESEL { get; set; }

        public string RecorderName { get; set; }

        public string RecorderRegistry { get; set; }

        /// <summary>
        /// Paired with RecorderDateSpecified, and it defaults to DateTime.MinValue when not
        /// provided.
        /// </summary>
        public System.DateTime RecorderDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecorderDateSpecified { get; set; }

        public string RecorderNumber { get; set; }

        public string MainPKD { get; set; }

        public string OtherPKD { get; set; }

        public string BankAccount { get; set; }

        public string PitType { get; set; }

        public string PitUS { get; set; }

        public string VatType { get; set; }

        public string VatUS { get; set; }

        public string CitType { get; set; }

        public string CitUS { get; set; }

        public string ZusType { get; set; }

        public string ZusID { get; set; }

        public string ZusPension { get; set; }

        public System.DateTime ZusPreferenceEnd { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZusPreferenceEndSpecified { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Stays null until set, so code that reads it must allow for a missing people list.
        /// </summary>
        public Person[] People { get; set; }

        /// <summary>
        /// Each of these holds one object, even though the names are plural.
        /// </summary>
        public Address Addresses { get; set; }

        public Phone Phones { get; set; }

        public Email Emails { get; set; }

    }
}
