/*
 * Maps one processed invoice document to DaneFaktury. It holds the PDF name, the OCR XML and its
 * corrected, EDI and CSV variants, and the owning Kontrahenci. It also carries processing flags
 * and statuses, who scanned, corrected and approved it, and timing and cost figures. Acceptance
 * entries in DoAkceptacji point back through DaneFakturyId. PobranyzWWW is a read-only check over
 * Status and is not stored.
 */
using System;
using System.Collections.Generic;
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "DaneFaktury")]
    public class DaneFaktury : EntityCore
    {
        /// <summary>
        /// Konstruktor
        /// </summary>

        public DaneFaktury()
        {
            // Starts with an empty list so a new instance can take acceptance entries before it is
            // saved.
            DoAkceptacji = new List<EODToAccept>();
        }
        /// <summary>
        /// Nazwa pliku pdf
        /// </summary>
        [Property(Length = 200)]
        public virtual string PdfName { get; set; }

        /// <summary>
        /// XML
        /// </summary>
        [Property(Length = 999999999)]
        public virtual string Xml { get; set; }

        [Property(Length = 999999)]
        public virtual string NewXml { get; set; }

        /// <summary>
        /// Foreign key column ID_Kontrahent; DaneFakturyWeb and DaneWyciag use the same column name
        /// for their client.
        /// </summary>
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahent { get; set; }
        
        /// <summary>
        /// Flaga informująca o tym czy przetworzono plik
        /// </summary>
        [Property]
        public virtual bool? PrzetworzonoPlik { get; set; }
        /// <summary>
        /// Flaga informuje o tym czy informacje z OCR - a zapisano do tabeli DaneFaktury
        /// </summary>
        [Property]
        public virtual bool? ZapisanoXml { get; set; }
        /// <summary>
        /// Data w Dokumencie
        /// </summary>
        [Property]
        public virtual DateTime? DataSkanowania { get; set; }       
        /// <summary>
        /// Status
        /// </summary>
        [Property]
        public virtual DaneFakturyStatus? Status { get; set; }

        /// <summary>
        /// Nullable like Status, so an unset value is stored as null rather than as the first enum
        /// member.
        /// </summary>
        [Property]
        public virtual DocumentStatusWWW? StatusEva { get; set; }

        [Property(Length = 200)]
        public virtual string SourceHost { get; set; }

        [Property(Length = 50)]
        public virtual string IdDokProgramFK { get; set; }
     
        [Property(Length = 300)]
        public virtual string NrDokProgramFK { get; set; }

        [Property(Length = 999999)]
        public virtual string Notatka { get; set; }

        /// <summary>
        /// Kept as a plain nullable integer, unlike OsobaSkanujaca, which is a mapped Users
        /// reference.
        /// </summary>
        [Property]
        public virtual int? Poprawil { get; set; }

        [Property]
        public virtual bool MultipageError { get; set; }
        /// <summary>
        /// Określa czy w przypadku akceptacji tego dokumentu ma być on przetwarzany przez program w celu utworzenia i opłacenia dokumentu w systemie
        /// </summary>
        [Property(NotNull = true)]
        public virtual bool NieKsiegowac { get; set; }

        [Property(Length = 20000)]
        public virtual string NotatkaSerwisowa { get; set; }

        /// <summary>
        /// Required column that defaults to false for new instances.
        /// </summary>
        [Property(NotNull = true)]
        public virtual bool Local { get; set; }

        [Property(Length = 999999)]
        public virtual string EdiXml { get; set; }

        [Property(Length = 500)]
        public virtual string WebIndeks { get; set; }

        [Property(Length = 999999)]
        public virtual string OptimaCsv { get; set; }

        /// <summary>
        /// The input and correction times are nullable ints, while OcrTime and WorkingTimeBySpr
        /// below are non-null longs that default to 0.
        /// </summary>
        [Property]
        public virtual int? CzasWprowadzenia { get; set; }
        [Property]
        public virtual int? CzasPoprawiania { get; set; }
        /// <summary>
        /// Modał do modyfikacji tabeli z dokumentami na WWW
        /// </summary>
        public virtual Users User { get; set; }
        /// <summary>
        /// Starts empty rather than null, as do KatalogWeb, EmailId and EmailSource.
        /// </summary>
        [Property(Length = 200)]
        public virtual string Zatwierdzil { get; set; } = string.Empty;
        [Property]
        public virtual decimal? RecognizeQuality { set; get; }
        [Property]
        public virtual TypRejestruView TypeDoc { set; get; }
        [Property]
        public virtual bool AudytCheck { set; get; }
        [Property]
        public virtual DateTime? AudytCheckDate { set; get; }

        /// <summary>
        /// Data przepisana
        /// </summary>
        [Property]
        public virtual DateTime? DataDokumentuFK { get; set; }
        [Property]
        public virtual DateTime? DataZatwierdzenia { get; set; }
        [Property]
        public virtual DateTime? DataPoprawienia { get; set; }

        [Property(Length = 7)]
        public virtual string OkresVat { get; set; }
        
        [Property(Length = 100)]
        public virtual string RodzajBledu { get; set; }
        
        /// <summary>
        /// Users reference through column OsobaSkanujaca. The unmapped User property above is
        /// separate from it and is not stored.
        /// </summary>
        [ManyToOne(ClassType = typeof(Users), Column = "OsobaSkanujaca")]
        public virtual Users OsobaSkanujaca{ set; get; }

        [Property]
        public virtual DaneFakturyType DaneFakturyType { set; get; }
        [Property]
        public virtual long OcrTime { set; get; }

        [Property]
        public virtual long WorkingTimeBySpr { set; get; }

        [Property]
        public virtual decimal KosztPracowniczy { set; get; }

        [Property(Length = 200)]
        public virtual string KatalogWeb { set; get; } = string.Empty;

        /// <summary>
        /// Status sprawdzenia konta bankowego dostawcy faktury na białej liście
        /// </summary>
        [Property]
        public virtual BankAccountCheckStatus BankAccountCheckStatus { get; set; }

        [Property(Length = 10)]
        public virtual string EmailId { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string EmailSource { get; set; } = string.Empty;

        /// <summary>
        /// Stored as a bare nullable id, not as a mapped entity reference.
        /// </summary>
        [Property]
        public virtual int? KontrahentKlientaId { get; set; }

        [Property]
        public virtual DateTime? DataPobrania { get; set; }

        /// <summary>
        /// Extra laziness lets Count and similar calls query the database without loading every
        /// entry. Cascade none means saving or deleting the invoice leaves EODToAccept rows
        /// untouched.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.Extra, Cascade = "none")]
        [Key(1, Column="DaneFakturyId", ForeignKey = "FK_DaneFaktury_EODToAccept")]
        [OneToMany(2, ClassType = typeof(EODToAccept))]
        public virtual IList<EODToAccept> DoAkceptacji { get; set; }

        [Property]
        public virtual EODStatus? StatusEOD { get; set; }

        [Property]
        public virtual EODZrodlo? Zrodlo { get; set; }

        /// <summary>
        /// Not stored. True only when Status is one of the four listed values; a null Status gives
        /// false.
        /// </summary>
        public virtual bool PobranyzWWW
        {
            get
            {
                return Status == DaneFakturyStatus.PobranyZwww || Status == DaneFakturyStatus.PobranySkanFakturaSprzedazy || Status == DaneFakturyStatus.PobranyEDI
                        || Status == DaneFakturyStatus.PobranyPDF;
            }
        }
    }
}
