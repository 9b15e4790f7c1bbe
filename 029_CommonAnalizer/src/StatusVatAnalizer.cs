/*
 * Checks the VAT status of contractors on sales rows only. A number accepted by NipValidator goes
 * to the Polish VAT status service, and any code other than the two active ones produces a result.
 * Any other number goes to VIES with the row's country code. Both a negative answer and a failed
 * call produce the same not-in-VIES result.
 */
using Common.Enums;
using Common.Functions;
using Common.Functions.Validators;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.StatusVatService;
using Meltalix.Data.Items;
using System;
using System.Linq;

namespace Common.Analizer
{
    public class StatusVatAnalizer : CoreAnalizer, IAnalizer
    {

        public AnalizeType AnalizeType
        {
            get => AnalizeType.StatusVat;
        }

        public string AnalizerName => Common.Functions.Tools.DescriptionAttr(AnalizeType.StatusVat);

        public void DoAnalize(AnalizParams p, JpkItem jpkItem)
        {
            var api = new SOAPStatusVAT();
            var vatCheck = new SOAPVies();
            foreach (var row in jpkItem.Items.Where(z => z.TypRejestru == TypRejestru.Sprzedaz))
            {
                if (NipValidator.IsValidNIP(row.NipKontrahenta))
                {
                    var response = api.SprawdzNIP(row.NipKontrahenta);
                    // Only Czynny and CzynnyZWDatąPowstania count as active. Every other returned
                    // code is flagged.
                    if (response.Kod != TKodWeryfikacjiVAT.CzynnyZWDatąPowstania &&
                        response.Kod != TKodWeryfikacjiVAT.Czynny)
                    {
                        this.ResultsItems
                            .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta,
                                row.NumerDokumentu, row.KodyJpk, "Kontrahent " + row.NazwaKontahenta + " nie jest jest czynnym podatnikiem VAT")
                            );
                    }
                }
                else
                {
                    // Throwing on a negative VIES answer routes it into the same catch as a failed
                    // call, so one message covers both. An empty country code is passed to VIES
                    // unchanged.
                    try
                    {
                        var kodKontrahent = row.KrajKontrahent;
                        var nipKontrahent = row.NipKontrahenta;
                        if (!vatCheck.CheckVat(kodKontrahent, nipKontrahent))
                        {
                            throw new Exception();
                        };
                    }
                    catch (Exception)
                    {
                        this.ResultsItems
                            .Add(this.CreateItem(row.NazwaKontahenta, row.NipKontrahenta, 
                                row.NumerDokumentu, row.KodyJpk, "Kontrahent " + row.NazwaKontahenta + " nie znajduje się w rejestrze VIES"));
                    }
                    
                }
            }
        }
    }
}
