using System;
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    /// <summary>
    /// Scanned bank statement data, optionally linked to a BankImport.
    /// </summary>
    [Class(Table = "DaneWyciag")]
    public class DaneWyciag : EntityCore
    {
        /// <summary>
        /// Nazwa pliku pdf
        /// </summary>
        [Property(Length = 200)]
        public virtual string PdfName { get; set; }

        /// <summary>
        /// Column names are given explicitly in lower camel case.
        /// </summary>
        [Property(Length = 999999999, Column = "wyciagJson")]
        public virtual string WyciagJson { get; set; }
        /// <summary>
        /// Second JSON payload, using a smaller maximum length than WyciagJson.
        /// </summary>
        [Property(Length = 999999, Column = "wyciagPopJson")]
        public virtual string WyciagPopJson { get; set; }

        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahent { get; set; }

        /// <summary>
        /// Flaga informująca o tym czy przetworzono plik
        /// </summary>
        [Property]
        public virtual bool? PrzetworzonoPlik { get; set; }
        /// <summary>
        /// Data w Dokumencie
        /// </summary>
        [Property]
        public virtual DateTime? DataSkanowania { get; set; }

        /// <summary>
        /// Okres, którego dotyczy wyciąg
        /// </summary>
        [Property]
        public virtual DateTime? OkresOd { get; set; }
        /// <summary>
        /// Together with OkresOd, this marks the period the statement covers.
        /// </summary>
        [Property]
        public virtual DateTime? OkresDo { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        [Property]
        public virtual DaneWyciaguStatus? Status { get; set; }
        [Property(Length = 200)]
        public virtual string SourceHost { get; set; }

        [Property(Length = 200)]
        public virtual string Zatwierdzil { get; set; } 

        /// <summary>
        /// Non-null column, so it must hold a value when saved.
        /// </summary>
        [Property(NotNull = true)]
        public virtual bool Local { get; set; }

        /// <summary>
        /// Modał do modyfikacji tabeli z dokumentami na WWW
        /// </summary>
        public virtual Users User { get; set; }

        /// <summary>
        /// Stored as a user foreign key in the OsobaSkanujaca column.
        /// </summary>
        [ManyToOne(ClassType = typeof(Users), Column = "OsobaSkanujaca")]
        public virtual Users OsobaSkanujaca { get; set; }
        /// <summary>
        /// Plain int rather than a relation; BankImport.DaneWyciag matches on this value, so it
        /// must equal the import's ID.
        /// </summary>
        [Property]
        public virtual int? BankImportId { get; set; }

    }
}
