/*
 * Declares the contract for a VAT register detail control built on a DevExpress GridView. It
 * exposes the context, the gross total and the VAT period, and declares validation, data-source
 * loading, VAT line editing, read-only mode and document date changes.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using DalreFen.DaneFaktury;
using Common.InsertNexo.Classes;

namespace Common.Scan.Interfaces
{
    public interface IInsertNexoSzczegolyControl
    {
        ContextApp Context { get; }
        GridView GridView { get; }
        decimal RazemBrutto { get; }
        DateTime OkresVat { get; }
        bool ValidateData();
        /// <summary>
        /// Takes the same RejestrVatInsertNexoItem type that GetDataFromFK receives.
        /// </summary>
        void CommitData(RejestrVatInsertNexoItem rvat);
        void LoadDataSources();
        void ChangeDataDokumentu(DateTime dt);
        void SetScanSource(Faktura faktura);
        void NewFaktura(Faktura f);
        void AddPozycjaVat();
        void DeletePozycjaVat();
        void SetReadOnly();
        void GetDataFromFK(RejestrVatInsertNexoItem r);
        void AfterInit();
    }
}
