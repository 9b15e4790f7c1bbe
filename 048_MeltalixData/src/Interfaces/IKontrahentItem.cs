/*
 * Describes a counterparty record that also serves as an IAddedObject, so it can be handed to
 * ICreatorItem.Create. It carries identifiers, names, address parts, payment terms, bank and
 * account data, and purchase and sales categories.
 */
using System.Collections.Generic;
using Common.Enums;
using Common.FK.Items;
using Meltalix.Data.Items;

namespace Meltalix.Data.Interfaces
{
    public interface IKontrahentItem :IAddedObject
    {
        int ID { get; set; }
        TypPodmiotu TypPodmiotu { get; set; }
        string NIP { get; set; }
        string PESEL { get; set; }
        string Regon { get; set; }
        string Akronim { get; set; }
        string Nazwa { get; set; }
        string NazwaSkrot { get; set; }
        /// <summary>
        /// Nazwa1 and Nazwa2 have no setter, so callers change names only through the settable name
        /// properties or UstawNazwe.
        /// </summary>
        string Nazwa1{ get; }
        string Nazwa2{ get; }
        string Miejscowosc { get; set; }
        string Ulica { get; set; }
        string Adres { get; set; }
        /// <summary>
        /// Uses the same KodJPKVatItem list type as IRejestrVat and IProgramFKClass.
        /// </summary>
        List<KodJPKVatItem> KodyJPKVat { get; set; }
        AddByType AddByType { get; set; }
        string FormaPlatnosci { get; set; }
        string Gmina { get; set; }
        string KodPocztowy { get; set; }
        string Kraj { get; set; }
        string NrDomu { get; set; }
        string NrLokalu { get; set; }
        string Powiat { get; set; }
        string Wojewodztwo { get; set; }
        string IsoCode { get; set; }
        DaneClass Status { get; set; }
        string Email { get; set; }
        int PrzelewDni { get; set; }
        /// <summary>
        /// BankID is nullable, so a counterparty can have no bank reference at all, while
        /// PrzelewDni is a plain int.
        /// </summary>
        int? BankID { get; set; }
        string Telefon { get; set; }
        KontoClassM KontoRoz { get; set; }
        KontoClassM KontoPrzych { get; set; }
        string KontoBankoweOpis { get; set; }
        string KontoBankowe { get; set; }
        KategoriaKodOpisClass KategoriaZakupu { get; set; }
        KategoriaKodOpisClass KategoriaSprzedazy { get; set; }
        /// <summary>
        /// Takes the name as one string, unlike the separate settable name properties above.
        /// </summary>
        void UstawNazwe(string nazwa);
    }
}
