/*
 * One VAT line whose net, VAT and gross amounts are kept consistent: setting net or the rate
 * recomputes VAT and gross, setting gross derives net and VAT, and setting the rate ID looks the
 * rate up in the list given to the constructor. After each change a protected hook runs for
 * subclasses and, where the setter calls ChangeValue, PozycjaValueEventHandler reports the new
 * value and which field changed.
 */
using Common.Enums;
using Meltalix.Data;
using Meltalix.Data.Events;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;

using System.Linq;

namespace Meltalix.Data.ProgramFkItems
{
    public class PozycjaVatBase : IPozycjaVat, ICloneable
    {
        private decimal netto, vat, brutto;
        private StawkaVat stawka;
      

        private object id_stawka = 0;

        private  readonly List<StawkaVat> stawki_vat;

        public bool Podzielono { get; set; } = false;

        public DalreFen.DaneFaktury.HelperItems.PositionItem PositionItem { get; set; }

    public decimal KwotaNetto
    {
        get { return netto; }
        set { netto = value; Oblicz();OnNettoChanged(); ChangeValue(value, ChangeValueType.Netto); }
    }

    public decimal KwotaVat
    {
        get { return vat; }
        // Setting VAT directly only recomputes gross as net plus VAT; net and the rate stay as
        // they are, so VAT can then differ from rate times net.
        set { vat = value; brutto = vat + netto; OnVatChanged(); ChangeValue(value, ChangeValueType.Vat); }
    }

    public decimal KwotaBrutto
    {
        get { return brutto; }
        set { brutto = value; ObliczOdBrutto(); OnBruttoChanged(); ChangeValue(value, ChangeValueType.Brutto); }
    }

    public StawkaVat StawkaVat
    {
        get { return stawka; }

        set
        {
            stawka = value;
            Oblicz();
            ChangeValue(vat, ChangeValueType.Vat);
        }
    }

    public  DalreFen.DaneFaktury.StawkaVatMob StawkaVatMob
    {
        get 
        {
            // NP and ZW are matched by rate name before the numeric value; any value other than 0,
            // 5, 8 or 23 maps to V23, and a null rate throws.
            if (stawka.Nazwa == "NP")
                return DalreFen.DaneFaktury.StawkaVatMob.NP;
            if (stawka.Nazwa == "ZW")
                return DalreFen.DaneFaktury.StawkaVatMob.ZW;
            switch (stawka.Wartosc)
            {
                case 0m:
                    return DalreFen.DaneFaktury.StawkaVatMob.V0;
                case 5m:
                    return DalreFen.DaneFaktury.StawkaVatMob.V5;
                case 8m:
                    return DalreFen.DaneFaktury.StawkaVatMob.V8;
                case 23m:
                    return DalreFen.DaneFaktury.StawkaVatMob.V23;
                default:
                    return DalreFen.DaneFaktury.StawkaVatMob.V23;
            }
                
        }
    }


    public object IdStawka { 
        get { return id_stawka; } 
        set 
        { 
            id_stawka = value;
            ChangeStawkaVat();
            OnStawkaVatChanged();
        } 
    }

        public TypRejestru TypRejestru { get; set; } = TypRejestru.Sprzedaz;






        public PozycjaVatBase(List<StawkaVat> stawki_vat)
        {

            this.stawki_vat = stawki_vat;
        }

        protected void ChangeStawkaVat()
        {


            // If no rate's ID equals id_stawka, the current rate and amounts are left unchanged.
            StawkaVat nowa = stawki_vat.FirstOrDefault(s => s.ID.Equals(id_stawka));

            if (nowa == null)
                return;

            stawka = nowa;
            vat = stawka.Wartosc;
            Oblicz();
        }


        protected void Oblicz()
        {
            if (stawka != null)
            {

                // Example: net 0.50 at 5% gives 0.025, rounded away from zero to 0.03, and gross
                // 0.53. Gross uses Math.Round's default banker's rounding, which only changes the
                // result if net has more than two decimals.
                vat = Math.Round(netto * stawka.Wartosc / 100,2, MidpointRounding.AwayFromZero);
                brutto = Math.Round(netto + vat,2);
            }
            else
            {
                vat = 0m;
                brutto = netto;
            }

        }



        protected void ObliczOdBrutto()
        {
            if (stawka != null)
            {

                // Example: gross 123.00 at 23% gives net 123 / 1.23 = 100.00 and VAT 23.00.
                // Rounding here is banker's rounding, not the away-from-zero rounding that Oblicz
                // uses for VAT.
                netto = Math.Round( brutto / (1 + stawka.Wartosc / 100),2);
                vat = Math.Round(brutto -  netto,2);
            }
            else
            {
                vat = 0m;
                netto = brutto;
            }

        }

        protected virtual void OnNettoChanged()
        {

        }

        protected virtual void OnVatChanged()
        {

        }

        protected virtual void OnBruttoChanged()
        {

        }

        protected virtual void OnStawkaVatChanged()
        {

        }

        public object Clone()
        {
            // Shallow copy: the rate list, the current rate, PositionItem and the event
            // subscribers are shared with the original.
            return this.MemberwiseClone();
        }

        private void ChangeValue(decimal v, ChangeValueType t)
        {
            PozycjaValueChange event_args = new PozycjaValueChange(v,t);
            OnValueChange(event_args);
        }

        // EventHandler
        public event PozycjaValueChangeDelegate PozycjaValueEventHandler;

        private void OnValueChange(PozycjaValueChange e)
        {
            if (PozycjaValueEventHandler != null)
            {
                PozycjaValueEventHandler(e);
            }
        }

    }
}
