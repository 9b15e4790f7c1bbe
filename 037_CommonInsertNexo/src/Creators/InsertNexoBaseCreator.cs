/*
 * Creates a company record in InsERT nexo through the program's Sfera object, copying name, tax
 * numbers, address and optional e-mail and phone from a counterparty item. InsertNexoBaseCreator
 * gives typed access to that program and holds the IdFk and ReturnObject outputs.
 * PodmiotInsertNexoCreator fills those outputs in Create and reports failures through the
 * inherited Error instead of throwing.
 */
using System;
using Common.Functions;
using InsERT.Moria.Sfera;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.InsertNexo.Creators
{
    public class InsertNexoBaseCreator : CreatorBaseItem
    {

        public object ReturnObject { get; protected set; }

        public string IdFk { get; set; }

        /// <summary>
        /// The program is cast on every access, so a program that is not an InsertNexoClass raises
        /// InvalidCastException at first use.
        /// </summary>
        protected InsertNexoClass InsertNexo { get { return (InsertNexoClass)Program; } }

        public InsertNexoBaseCreator(IProgramFKClass program) : base(program)
        {

        }
    }

    public class PodmiotInsertNexoCreator : InsertNexoBaseCreator, ICreatorItem
    {

        public PodmiotInsertNexoCreator(IProgramFKClass program) : base(program)
        {

        }
        public override bool Create(IAddedObject add_object)
        {
            Classes.KontrahentInsertNexoItem k;
            // This is an exact type comparison, so a subclass of KontrahentInsertNexoItem is
            // converted with As like any other item. The conversion runs before the try, so a
            // failed cast escapes Create instead of setting Error.
            if (add_object.GetType() == typeof(Classes.KontrahentInsertNexoItem))
            {
                k = (Classes.KontrahentInsertNexoItem)add_object;
            }
            else
            {
                k = ((KontrahentItem)add_object).As<Classes.KontrahentInsertNexoItem>();
            }
            try
            {
                var podmiotyRozsz = InsertNexo.Sfera.Podmioty();
                var ta = InsertNexo.Sfera.TypyAdresu();
                var danedome = ta.DaneDomyslne;
                var rk = InsertNexo.Sfera.RodzajeKontaktu();
                // The using block disposes the new company on every exit, including the return and
                // the thrown save error.
                using (var podmiot = podmiotyRozsz.UtworzFirme())
                {
                    InsERT.Moria.ModelDanych.AdresPodmiotu adr = null;
                    podmiot.AutoSymbol();
                    podmiot.Dane.NazwaSkrocona = k.NazwaSkrot;
                    podmiot.Dane.Firma.Nazwa = k.Nazwa;
                    podmiot.Dane.NIP = k.NIP;
                    podmiot.Dane.Firma.REGON = k.Regon;
                    // The primary address is reused if creating the company produced one.
                    // Otherwise an address of the default main type is added, so the street fields
                    // below always have a target.
                    if (podmiot.Dane.AdresPodstawowy == null)
                    {
                        adr = podmiot.DodajAdres(danedome.Glowny);
                    }
                    else
                    {
                        adr = podmiot.Dane.AdresPodstawowy;
                    }
                    adr.Szczegoly.Ulica = k.Ulica;
                    adr.Szczegoly.NrDomu = k.NrDomu;
                    adr.Szczegoly.NrLokalu = k.NrLokalu;
                    adr.Szczegoly.KodPocztowy = k.KodPocztowy;
                    adr.Szczegoly.Miejscowosc = k.Miejscowosc;
                    // E-mail and phone become contacts only when they are non-empty. Each one uses
                    // the default contact kind and is flagged as primary.
                    if (!string.IsNullOrEmpty(k.Email))
                    {
                        InsERT.Moria.ModelDanych.Kontakt ko = new InsERT.Moria.ModelDanych.Kontakt();
                        podmiot.Dane.Kontakty.Add(ko);
                        ko.Rodzaj = rk.DaneDomyslne.Email;
                        ko.Wartosc = k.Email;
                        ko.Podstawowy = true;
                        podmiot.Dane.Kontakty.Add(ko);
                    }
                    if (!string.IsNullOrEmpty(k.Telefon))
                    {
                        InsERT.Moria.ModelDanych.Kontakt ko = new InsERT.Moria.ModelDanych.Kontakt();
                        podmiot.Dane.Kontakty.Add(ko);
                        ko.Rodzaj = rk.DaneDomyslne.Telefon;
                        ko.Wartosc = k.Telefon;
                        ko.Podstawowy = true;
                    }
                    // Zapisz signals failure with false. The messages from WypiszBledy are thrown
                    // so the catch below stores them in Error.
                    if (!podmiot.Zapisz())
                    {
                        throw new Exception(Rozszerzenia.WypiszBledy(podmiot));
                    }
                    // The saved record's Id, as a string, is the result callers read from IdFk and
                    // ReturnObject.
                    this.IdFk = podmiot.Dane.Id.ToString();
                    this.ReturnObject = IdFk;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }

        }

        #region Implementacja interfejsow

        /// <summary>
        /// These explicit members forward to CreatorBaseItem, so ICreatorItem callers share its
        /// error state and event subscriptions.
        /// </summary>
        string ICreatorItem.Error
        {
            get
            {
                return base.Error;
            }
        }

        string ICreatorItem.ErrorSource
        {
            get
            {
                return base.ErrorSource;
            }
        }

        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            return base.CreateAsync(add_object);
        }

        IProgramFKClass ICreatorItem.Program
        {
            get
            {
                return base.Program;
            }
        }

        event CreatorEventHandler ICreatorItem.CreatorEvent
        {
            add
            {
                base.CreatorEvent += value;
            }

            remove
            {
                base.CreatorEvent -= value;
            }
        }

        #endregion
    }
}
