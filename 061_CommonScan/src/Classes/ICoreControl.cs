/*
 * Declares the contract for an invoice entry control. It exposes read-only views of the invoice
 * being edited, such as number, date, VAT period, register type, contractor tax id, payment form
 * and gross total. It also declares commands for adding, deleting and dividing lines, loading
 * data, validating, switching to read-only and closing. Callers work only through these members,
 * so any control implementing them can be swapped in.
 */
using Common.Core.Items;
using Common.Scan.Items;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.DB.Model;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Metadata;
using System.Windows.Forms;
using Common.Core;
using Common.Enums;
using DalreFen.WyciagBnk;
using NHibernate.Hql.Ast;

namespace Common.Scan.Classes
{
    public interface ICoreControl
    {
        string NewXml { get; }
        string NumerFaktury { get; }
        string NumerKsiegowy { get; }
        Faktura FakturaNew { get; }
        DaneFaktury DaneFaktury { get; }
        DateTime DataFaktury { get; }
        /// <summary>
        /// DefaultRejestr, IsFastInput and WebKatalog are the only settable properties; every other
        /// property is get-only.
        /// </summary>
        string DefaultRejestr { get; set; }
        string KontrahentNIP { get; }
        string IdWpis { get; }
        DateTime OkresVat { get; }
        TypRejestru TypRejestru { get; }
        ContextApp Context { get; }
        bool IsFastInput { get; set; }
        string WebKatalog { get; set; }
        /// <summary>
        /// Being a dictionary, it holds at most one control for each AnalizeDataType key.
        /// </summary>
        Dictionary<AnalizeDataType, Control> ControlWithMarkers { get; }
        void SetScanSource(Faktura faktura);
        void AddPozycja();
        void DeletePozycja();
        void DividePozycja();
        void DivideKategoria();
        bool NewDocument();
        /// <summary>
        /// Takes DaneFaktury, the same type exposed by the DaneFaktury property, while
        /// SetScanSource takes a Faktura like FakturaNew.
        /// </summary>
        void GetDataFromFK(DaneFaktury dane_fvat);
        bool CheckForm();
        void SetReadOnly();
        void OnClose();
        void CreateKontrahent();
        void CreateKategoria();
        void AddAttributes();
        string FormaPlatnosci { get; }
        decimal RazemBrutto { get; }
        void AfterShow();
        void AutoAddKnt();
        void CreateKontrahentAuto();
        void FastInput();
        void InitView(ScanViewParams p);
    }
}
