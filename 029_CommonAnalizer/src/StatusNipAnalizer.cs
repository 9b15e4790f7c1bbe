/*
 * Checks each row's contractor tax number according to its country and records a result for every
 * row whose number is missing, invalid or cannot be checked. Empty or BRAK numbers are flagged at
 * once. Numbers with no country or PL go through NipValidator, GB numbers through the UK checker,
 * other EU codes through the VIES SOAP client, and any other country gets a cannot-verify result.
 * Rows are handled one after another, so each external lookup is awaited before the next row.
 */
using Common.Enums;
using Common.Functions;
using Common.Functions.Validators;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Items;
using System.Threading.Tasks;

namespace Common.Analizer
{
    public class StatusNipAnalizer : CoreAnalizer, IAnalizer
    {
        public AnalizeType AnalizeType
        {
            get => AnalizeType.StatusNIP;
        }

        public string AnalizerName => Common.Functions.Tools.DescriptionAttr(AnalizeType.StatusNIP);

        public void DoAnalize(AnalizParams p, JpkItem jpkItem)
        {
            // One client of each kind serves every row.
            var vatCheck = new SOAPVies();
            var ukApi = new UkVatCheckerApi();

            foreach (var row in jpkItem.Items)
            {
                // BRAK is matched ignoring case, and such rows never reach the country branches.
                if (string.IsNullOrEmpty(row.NipKontrahenta) || row.NipKontrahenta.ToUpper() == "BRAK")
                {
                    this.ResultsItems
                        .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta,
                            row.NumerDokumentu, row.KodyJpk, "Brak numeru NIP.")
                        );
                }
                else if (string.IsNullOrEmpty(row.KrajKontrahent) || row.KrajKontrahent == "PL")
                {
                    // An empty country counts as domestic, so the row is judged by NipValidator
                    // alone. The match on PL is case-sensitive, so a lower-case pl falls through
                    // to the later branches.
                    if (!this.CheckPL(row.NipKontrahenta))
                    {
                        this.ResultsItems
                            .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta,
                                row.NumerDokumentu, row.KodyJpk, "NIP " + row.NipKontrahenta + " jest niepoprawny.")
                            );
                    }
                }
                else if (row.KrajKontrahent == "GB")
                {
                    // The UK check runs on a pool thread and is waited on synchronously, so each
                    // GB row blocks until it returns. An exception inside the check surfaces from
                    // Wait wrapped in an AggregateException.
                    var task = Task.Run(() => { return ukApi.CheckNip(row.NipKontrahenta); });

                    task.Wait();

                    if (!task.Result)
                    {
                        this.ResultsItems
                            .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta,
                                row.NumerDokumentu, row.KodyJpk, "Brak NIP " + row.NipKontrahenta + " w rejestrze firm Wielkiej Brytanii.")
                            );
                    }
                }
                else if (row.KrajKontrahent.IsUECode())
                {
                    // GB rows are handled above and never reach this branch. IsUECode alone
                    // decides whether VIES is asked.
                    var kodKontrahent = row.KrajKontrahent;
                    var nipKontrahent = row.NipKontrahenta;
                    if (!vatCheck.CheckVat(kodKontrahent, nipKontrahent))
                    {
                        this.ResultsItems
                            .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta,
                                row.NumerDokumentu, row.KodyJpk, "Nieważny numer VAT dla transakcji transgranicznych w obrębie UE.")
                            );
                    }
                }
                else
                {
                    this.ResultsItems
                        .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta,
                            row.NumerDokumentu, row.KodyJpk, "Brak możliwości weryfikacji numeru NIP.")
                        );
                }
            }
        }

        /// <summary>
        /// Returns only NipValidator's verdict; no registry is asked.
        /// </summary>
        private bool CheckPL(string nip)
        {

            return NipValidator.IsValidNIP(nip); ;
        }

    }
}
