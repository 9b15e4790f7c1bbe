/*
 * Flags rows whose purchase date does not fall in the declaration's year and month, under the
 * sales-date analysis type. Each such row adds one result whose message names the month the date
 * points to. The method touches neither the session nor the client.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Data.Items;

namespace Common.Analizer
{
    public class DateAnalizer : CoreAnalizer, IAnalizer
    {
        public AnalizeType AnalizeType
        {
            get => AnalizeType.DatySprzedazy;
        }

        public string AnalizerName => Common.Functions.Tools.DescriptionAttr(AnalizeType.DatySprzedazy);


        /// <summary>
        /// Flags a row when its year or its month differs from the declaration period.
        /// </summary>
        public void DoAnalize(AnalizParams p, JpkItem jpkItem)
        {
            foreach (var x in jpkItem.Items)
            {
                // The year and the month are compared separately, so a 2023-03 date in a 2024-03
                // declaration is flagged even though the months match.
                if (x.DataZakupu.Year != jpkItem.Rok || x.DataZakupu.Month != jpkItem.Miesiac)
                {
                    ResultsItems.Add(CreateItem(x.NazwaKontahenta, x.NipKontrahenta,
                        x.NumerDokumentu, x.KodyJpk,
                        string.Format("Data sprzedaży {0:dd-MM-yyyy} sugeruje, że dokument pownien być ujęty w deklaracji za miesiąc {1}. ", x.DataZakupu, x.DataZakupu.Month.GetMonthName())));
                }
            }
        }
    }
}
