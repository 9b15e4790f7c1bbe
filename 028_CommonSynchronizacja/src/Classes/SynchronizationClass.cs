/*
 * Pushes declaration results to a remote SOAP API through a SOAPMeltalix service. Each Send method
 * turns its arguments into strings and calls one updateCustomer operation, passing the session key
 * from service.GetSessionKey() and the shared API key. On success it returns the call's result
 * converted to int and sets err to empty. Any exception is caught and turned into a return of -1
 * with err holding its message; this covers a missing dictionary key, a non-numeric month, the
 * conversion and the remote call. The msg value the service gives back is discarded. GetKwartal
 * maps a month to its quarter for the quarterly variants.
 */
using Common.Enums;
using Meltalix.Business.ExternalApi;
using System;
using System.Collections.Generic;

namespace Common.Synchronizacja.Classes
{
    public class SynchronizationClass
    {
        private readonly SOAPMeltalix service;

        public SynchronizationClass(SOAPMeltalix service)
        {
            this.service = service;
        }

        /// <summary>
        /// dane must contain vat_nalezny, z_przeniesienia, vat_naliczony, do_przeniesienia,
        /// do_zwrotu and podatek_vat, or the lookup throws and the method returns -1. Each decimal
        /// is sent through ToString, so its format follows the current culture, and zaplacone is
        /// sent as 1 or 0.
        /// </summary>
        public int SendVat(string nip, string rok, string mies, Dictionary<string, decimal> dane, string data_zap, bool zaplacone, bool kwart, string notes, string xml, string sign_xml, out string err)
        {
            try
            {
                string Typ = "10";
                // For quarterly filing, mies is replaced by its quarter number.
                // Examples: 3 gives 1, 6 gives 2, 12 gives 4, 4 gives 2, 2 gives 1
                // and 1 gives 1.
                if (kwart)
                {
                    var new_mies = GetKwartal(mies);
                    mies = new_mies.ToString();
                    Typ = "20";
                }
                string msg = string.Empty;
                // Converting the service result to int can itself throw, which also ends in the
                // catch.
                int intResult = Convert.ToInt32(service.Service.updateCustomerVAT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, rok, mies, dane["vat_nalezny"].ToString(), dane["z_przeniesienia"].ToString(), dane["vat_naliczony"].ToString(), dane["do_przeniesienia"].ToString(), dane["do_zwrotu"].ToString(), dane["podatek_vat"].ToString(), data_zap, Typ, notes, Convert.ToInt32(zaplacone).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                // -1 signals failure; err then holds the exception message, while on success err
                // is empty.
                return -1;
            }
        }

        /// <summary>
        /// Same flow as SendVat, but the type code is always 30 and there is no quarter handling,
        /// so mies is sent as given. The tax slot takes dane["Kwota"] where SendVat uses
        /// podatek_vat.
        /// </summary>
        public int SendVat9M(string nip, string rok, string mies, Dictionary<string, decimal> dane, string data_zap, bool zaplacone, string notes, string xml, string sign_xml, out string err)
        {
            try
            {
                string Typ = "30";
                string msg = string.Empty;
                int intResult = Convert.ToInt32(service.Service.updateCustomerVAT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, rok, mies, dane["vat_nalezny"].ToString(), dane["z_przeniesienia"].ToString(), dane["vat_naliczony"].ToString(), dane["do_przeniesienia"].ToString(), dane["do_zwrotu"].ToString(), dane["Kwota"].ToString(), data_zap, Typ, notes, Convert.ToInt32(zaplacone).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends a contribution total through updateCustomerZUS. The three amounts before
        /// suma_skladek are sent as fixed "0" and the argument after deklaracja as an empty string,
        /// so suma_skladek is the only amount that varies.
        /// </summary>
        public int SendDRA(string nip, string rok, string mies, decimal suma_skladek, string data_zap, string forma_plat, string nr_deklaracji, string deklaracja, bool zaplacono, string notes, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                int intResult = Convert.ToInt32(service.Service.updateCustomerZUS(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, rok, mies, "0", "0", "0", suma_skladek.ToString(), data_zap, forma_plat, nr_deklaracji, deklaracja, "", notes, Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// dane must hold przychod, koszty, dochod and podatek. typ is passed through unchanged
        /// rather than derived here, and an empty string is sent right after it.
        /// </summary>
        public int SendCIT(string nip, string rok, string mies, Dictionary<string, decimal> dane, string dzien_platn, string typ, bool zaplacono, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                int intResult = Convert.ToInt32(service.Service.updateCustomerCIT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, rok, mies, dane["przychod"].ToString(), dane["koszty"].ToString(), dane["dochod"].ToString(), dane["podatek"].ToString(), dzien_platn, typ, "", Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends one tax amount through updateCustomerEmployeePIT with the fixed type code 10; mies
        /// is not converted to a quarter.
        /// </summary>
        public int SendPIT4R(string nip, string rok, string mies, decimal podatek, string data_plat, bool zaplacono, string notes, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                int intResult = Convert.ToInt32(service.Service.updateCustomerEmployeePIT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, rok, mies, podatek.ToString(), data_plat, "10", notes, Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// Yearly return, so no month is sent; nip_pesel_osoby goes right after nip. dane needs
        /// przychod, koszty, dochod, podatek, zaliczki, do_zaplaty and do_zwrotu. The type code is
        /// 10, or 20 when liniowy is true.
        /// </summary>
        public int SendRocznyPit(string nip, string nip_pesel_osoby, string rok, Dictionary<string, decimal> dane, string data_plat, bool liniowy, bool zaplacono, string notes, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                string typ = "10";
                if (liniowy) typ = "20";
                int intResult = Convert.ToInt32(service.Service.updateCustomerYearlyPIT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, nip_pesel_osoby, rok, dane["przychod"].ToString(), dane["koszty"].ToString(), dane["dochod"].ToString(), dane["podatek"].ToString(), dane["zaliczki"].ToString(), dane["do_zaplaty"].ToString(), dane["do_zwrotu"].ToString(), data_plat, typ, notes, Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        public int SendPit5(string nip, string rok, string mies, string ident_wlasc, Dictionary<string, decimal> dane, string data_plat, bool liniowy, string notes, bool zaplacono, string xml, string sign_xml, bool kwartal, out string err)
        {
            try
            {
                string msg = string.Empty;
                // Resulting codes: neither flag gives 10, kwartal alone gives 30, liniowy alone
                // gives 20, and both give 40. With both flags the code goes from 30 to 20 to 40,
                // so the liniowy block must stay after the quarter block it overrides.
                string typ = "10";
                if (kwartal)
                {
                    typ = "30";
                    // The month is replaced by its quarter only for quarterly filing, so mies "8"
                    // is sent as "3".
                    mies = GetKwartal(mies).ToString();
                }
                if (liniowy)
                {
                    typ = "20";
                    if (kwartal)
                        typ = "40";
                }
                int intResult = Convert.ToInt32(service.Service.updateCustomerPIT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, ident_wlasc, rok, mies, dane["przychod"].ToString(), dane["koszty"].ToString(), dane["dochod"].ToString(), dane["Kwota"].ToString(), data_plat, typ, notes, Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// Per-person form of SendDRA: ident_wlasc is sent after nip, the amounts before
        /// suma_skladek are fixed "0", and two empty strings follow deklaracja.
        /// </summary>
        public int SendZusWspolnik(string nip, string rok, string mies, string ident_wlasc, decimal suma_skladek, string data_plat, string forma_plat, string nr_dek, string deklaracja, bool zaplacono, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                int intResult = Convert.ToInt32(service.Service.updateCustomerPersonZUS(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, ident_wlasc, rok, mies, "0", "0", "0", suma_skladek.ToString(), data_plat, forma_plat, nr_dek, deklaracja, "", "", Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// Uses updateCustomerPIT like SendPit5. The type code is TypyDeklaracjiMeltalixSoap.PPE
        /// cast to int and written as a string, with no quarter or linear handling.
        /// </summary>
        public int SendPit28(string nip, string rok, string mies, string ident_wlasc, Dictionary<string, decimal> dane, string data_plat, string notes, bool zaplacono, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                TypyDeklaracjiMeltalixSoap declType = TypyDeklaracjiMeltalixSoap.PPE;
                int intResult = Convert.ToInt32(service.Service.updateCustomerPIT(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, ident_wlasc, rok, mies, dane["przychod"].ToString(), dane["koszty"].ToString(), dane["dochod"].ToString(), dane["Kwota"].ToString(), data_plat, ((int)declType).ToString(), notes, Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// The fixed label PPK fills the type position. dataObliczenia is sent through
        /// ToShortDateString, so its text follows the current culture's short date pattern.
        /// </summary>
        public int SendPitPPK(string nip, string rok, string mies, decimal kwota, string data_plat, DateTime dataObliczenia, string notes, bool zaplacono, string xml, string sign_xml, out string err)
        {
            try
            {
                string msg = string.Empty;
                int intResult = Convert.ToInt32(service.Service.updateCustomerPPK(service.GetSessionKey(), Meltalix.Business.ContextApp.API_KEY, nip, rok, mies, kwota.ToString(), data_plat, dataObliczenia.ToShortDateString(), "PPK", notes, Convert.ToInt32(zaplacono).ToString(), xml, sign_xml, out msg));
                err = string.Empty;
                return intResult;
            }
            catch (Exception E)
            {
                err = E.Message;
                return -1;
            }
        }

        /// <summary>
        /// Parses mies with Convert.ToInt32 and sorts it into three-month ranges. Anything above 9
        /// falls through to 4, so "10" gives 4, and so do 0 and negative values. A null string
        /// converts to 0 and also gives 4. Non-numeric text throws FormatException, which the Send
        /// methods catch and turn into -1.
        /// </summary>
        public int GetKwartal(string mies)
        {
            int miesiac = Convert.ToInt32(mies);
            if (miesiac >= 1 && miesiac <= 3) return 1;
            if (miesiac >= 4 && miesiac <= 6) return 2;
            if (miesiac >= 7 && miesiac <= 9) return 3;
            return 4;
        }
    }
}
