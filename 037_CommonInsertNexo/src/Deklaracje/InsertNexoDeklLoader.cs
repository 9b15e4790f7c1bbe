/*
 * Loads one month's tax declarations from InsERT nexo into Podatek items. LoadPodatnikData shows a
 * login dialog, reads the declarations whose period spans exactly that month, and keeps VAT-7 and
 * monthly PIT advance declarations. It fills their common fields in AddItemToList, then logs out.
 * Cancelling the login returns an empty list.
 */
using Common.Enums;
using Common.InsertNexo.Dialogs;
using Common.Functions;
using Common.FK;
using InsERT.Moria.Sfera;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.Logic.Core;
using Meltalix.Data.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Meltalix.Data.DeklItems;

namespace Common.InsertNexo.Deklaracje
{
    public class InsertNexoDeklLoader : DeklLoaderCore
    {

        private InsertNexoClass Nexo { get { return (InsertNexoClass)program; } }

        public InsertNexoDeklLoader(IProgramFKClass program, ContextApp contextApp) : base(program, contextApp)
        { 
        }

        public  override List<Podatek> LoadPodatnikData(DaneDeklaracji daneDekl, DateTime okres)
        {
            LoginNexoDialogBase loginPanel = new LoginNexoDialogBase(Nexo);
            loginPanel.Context = (Meltalix.Business.ContextApp)ContextApp;
            // Preselects the company whose login is stored on the declaration's firm.
            loginPanel.SetDefaultFirma(daneDekl.Firma.OptimaLogin);
            if (loginPanel.ShowDialog() != DialogResult.OK)
            {
                return new List<Podatek>();
            }
            var lista = new List<Podatek>();

            var d = Nexo.Sfera.Deklaracje();
            var start = CustomDateTime.FirstMonthDay(okres);
            var end = CustomDateTime.LastMonthDay(okres);

            // Only periods running from the first to the last day of okres's month match, so
            // quarterly periods are not returned.
            var dane = d.Dane.Wszystkie(item => item.Okres.DataPoczatkowa == start && item.Okres.DataKoncowa == end);
            string okresWykonania = okres.ToString("yyyyMM");
            foreach (var declaration in dane)
            {
                var item = new Podatek(daneDekl);

                var ok = false;
                // Declarations with other names are skipped. VAT-7 gets only the common fields,
                // while the PIT declaration is also typed as PIT-5 and given the owner identifier,
                // name and amounts.
                switch (declaration.Nazwa)
                {
                    case "VAT-7":
                        ok = true;
                        break;
                    case "Zaliczka miesięczna PIT":
                        ok = true;
                        item.RodzajSzablonu = RodzajSzablonu.PIT;
                        item.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        item.Typ = TypDeklaracji.PIT5_L;
                        item.AddZmienna("ident_wlasciciela", declaration.GetPoleDek("1"));
                        string imie = declaration.GetPoleDek("5");
                        string nazwisko = declaration.GetPoleDek("4");
                        // Field 5 is the first name and field 4 the surname, so a missing one
                        // leaves a stray space.
                        item.ImieNazwisko = imie + " " + nazwisko;
                        item.DeklaracjaItem = declaration.GetPit5Dane();
                        item.AddZmienna("kwartal", false);
                        item.TypFormularza = "5";

                        break;
                    default:
                        break;
                }

                if (ok)
                {
                    GrafikInit(item, daneDekl.Firma, okresWykonania);
                    AddItemToList(declaration, item);
                    lista.Add(item);
                }
            }
            Nexo.Wyloguj();
            return lista;

        }

        private void AddItemToList(InsERT.Moria.ModelDanych.Deklaracja d, Podatek p)
        {
            p.Wersjaformularza = (int)d.WersjaNumer;

            p.NIP = program.Firma.NIP;

            // Shipping status 200 counts as approved, and any other value as buffer.
            p.Status = d.StatusWysylki == 200 ? "Zatwierdzony" : "Bufor";
            p.Kwota = d.KwotaZobowiazania.GetValueOrDefault();

            p.Rok = d.Okres.DataPoczatkowa.Year.ToString();
            // The month is not zero-padded, so for month 3 DataDeklaracji becomes Rok + "-3-01".
            p.Miesiac = d.Okres.DataPoczatkowa.Month.ToString();

            try
            {
                // A null DataWysylki makes Value throw, and the empty catch leaves DataRealizacji
                // unchanged.
                p.DataRealizacji = d.DataWysylki.Value.ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            }
            catch
            {

            }
            p.DataDeklaracji = p.Rok + "-" + p.Miesiac + "-01";

            p.NazwaBazy = program.Firma.NazwaProgramFK;
            p.IdDek = d.Id;
            p.DataZaplaty = d.DataWystawienia.ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            p.Zaplacono = false;

            // A zero liability falls back to a positive KwotaDeklaracji. Otherwise Kwota stays
            // zero.
            if (p.Kwota == decimal.Zero && p.KwotaDeklaracji > decimal.Zero)
            {
                decimal value = p.KwotaDeklaracji;
                if (value > decimal.Zero)
                {
                    p.Kwota = value;
                }
            }

        }
    }

}
