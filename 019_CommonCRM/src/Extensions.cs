/*
 * Extension helpers for CRM data. They pick a status icon for a declaration flag from embedded
 * resources and copy a contractor's name, NIP and address onto a document. They also turn a tax
 * office name into its genitive form and map each declaration type to the department that handles
 * it.
 */
using Common.Enums;
using MeltalixDocsCreator.Logic;
using Common.CRM.Langs;
using Meltalix.DB.Model;
using System;
using Common.CRM.Items;
using System.Drawing;
using System.IO;
using Common.CRM.Properties;
using Resources = Common.CRM.Properties.Resources;

namespace Common.CRM
{
    public static class Extensions
    {
        /// <summary>
        /// Each call decodes a new Image from the resource bytes, and any flag value not listed
        /// returns null.
        /// </summary>
        public static Image GetImage(this BoolDeklFlag f)
        {
            switch (f)
            {
                case BoolDeklFlag.Potwierdzony:
                    return Image.FromStream(new MemoryStream(Resources.potwierdzony));
                case BoolDeklFlag.DoWyslania:
                    return Image.FromStream(new MemoryStream(Resources.do_wslania));
             
                case BoolDeklFlag.NieDotyczy:
                    return Image.FromStream(new MemoryStream(Resources.nie_dotyczy));
                case BoolDeklFlag.Wyslany:
                    return Image.FromStream(new MemoryStream(Resources.wyslany));
                case BoolDeklFlag.Blad:
                    return Image.FromStream(new MemoryStream(Resources.wykrzyknik_));
                case BoolDeklFlag.Niegotowy:
                    return Image.FromStream(new MemoryStream(Resources.nie_gotowy));
                default:
                    return null;
            }
        }
        /// <summary>
        /// Seven fields are copied from the contractor, and a null contractor throws
        /// NullReferenceException.
        /// </summary>
        public static void InitKnt(this DokumentObject dokument, Kontrahenci knt)
        {
            dokument.KlientKodPocztowy = knt.KodPocztowy;
            dokument.KlientNazwa = knt.Nazwa;
            dokument.KlientNip = knt.NIP;
            dokument.KlientNrDomu = knt.NrDomu;
            dokument.KlientNrLokalu = knt.NrLokalu;
            dokument.KlientUlica = knt.Ulica;
            dokument.KlientMiejscowosc = knt.Miejscowosc;

        }
        /// <summary>
        /// The replacements run in order, so "Pierwszy Urząd Skarbowy" first becomes "Pierwszy
        /// Urzędu Skarbowego" and then "Pierwszego Urzędu Skarbowego".
        /// </summary>
        public static string USNazwaFormat(this USClass us)
        {
            return us.Nazwa.Replace("Urząd Skarbowy", "Urzędu Skarbowego")
                .Replace("Pierwszy", "Pierwszego")
                .Replace("Drugi", "Drugiego")
                .Replace("Trzeci", "Trzeciego");
        }

        

        public static TypDeklaracjiDzialFirmy GetTypDekl(this TypDeklaracji t)
        {
            // Only PIT11, PIT_8B and INNE go to Kadry, and every other value, including any type
            // added later, falls to Ksiegowosc.
            if (t==TypDeklaracji.PIT11||t==TypDeklaracji.PIT_8B||t== TypDeklaracji.INNE)
            {
                return TypDeklaracjiDzialFirmy.Kadry;
            }
            else
            {
                return TypDeklaracjiDzialFirmy.Ksiegowosc;
            }

        }
    }
}
