/*
 * Request and reply shapes for a banking service. AccountRequest carries session, provider,
 * authentication and license data. AccountHistoryReqest extends it with a Data block giving an
 * account number and a date range, and AuthenticationReqest extends it with an authentication
 * code. The replies cover account lists, transaction lists, second-phase authentication hints and
 * errors.
 */
using System;
using System.Collections.Generic;

namespace Meltalix.Business.emSzmalItems
{
    public class Authentication
    {
        public string UserLogin { get; set; }
        public string UserPassword { get; set; }
        public string UserContext { get; set; }
        public string TokenValue { get; set; }
    }

    public class License
    {
        public string APIId { get; set; }
        public string APIKey { get; set; }
    }

    public class AccountRequest
    {
        public string SessionId { get; set; }
        public int ProviderId { get; set; }
        public string ProviderConfiguration { get; set; }
        public Authentication Authentication { get; set; }
        public License License { get; set; }
    }

    public class AccountHistoryReqest : AccountRequest
    {
        public Data Data { get; set; }
    }

    public class AuthenticationReqest : AccountRequest
    {
        public string AuthenticationCode { get; set; }
    }

    public class SecondPhaseAuthentication
    {
        public string AuthenticationMethod { get; set; }
        public string PreAuthenticationCode { get; set; }
        public string AuthenticationCodeHint { get; set; }
    }

    /// <summary>
    /// Funds and balance are doubles here, while transaction amounts below are decimals.
    /// </summary>
    public class Account
    {
        public string AccountNumber { get; set; }
        public string AccountCurrency { get; set; }
        public double AccountAvailableFunds { get; set; }
        public double AccountBalance { get; set; }
    }

    public class AccountsList
    {
        public List<Account> Accounts { get; set; }
    }

    /// <summary>
    /// DateSince and DateTo are plain strings, so the caller must supply them already formatted.
    /// </summary>
    public class Data
    {
        public string AccountNumber { get; set; }
        public string DateSince { get; set; }
        public string DateTo { get; set; }
    }

    public class TransactionRequest
    {
        public List<Transaction> Transactions { get; set; }
    }

    public class Transaction
    {
        public string TransactionRefNumber { get; set; }
        public DateTime TransactionOperationDate { get; set; }
        public DateTime TransactionBookingDate { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal TransactionBalance { get; set; }
        public string TransactionType { get; set; }
        public string TransactionDescription { get; set; }
        public string TransactionPartnerName { get; set; }
        public string TransactionPartnerAccountNo { get; set; }
        public string TransactionPaymentDetails { get; set; }
        /// <summary>
        /// Hash joins the booking date as yyMMdd with the amount and the balance, separated by
        /// underscores. For example, amount 120.50 and balance 1000.00 give yyMMdd_120.50_1000.00,
        /// with the decimal separator taken from the current culture. Two transactions booked on
        /// the same day with the same amount and balance get the same Hash, because the time,
        /// description and reference number are ignored.
        /// </summary>
        public string Hash { get => $"{TransactionBookingDate:yyMMdd}_{TransactionAmount}_{TransactionBalance}"; }
    }

    /// <summary>
    /// This Error is separate from ExternalApiResults.Error; its Code is a string and it carries a
    /// stack trace.
    /// </summary>
    public class Error
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }

    /// <summary>
    /// Wraps one Error; Error stays null when the reply has none.
    /// </summary>
    public class ErrorRequest
    {
        public Error Error { get; set; }
    }
}
