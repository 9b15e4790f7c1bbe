/*
 * Plain data holder for a name, a description and a payment form, all starting empty, plus an ID
 * starting at -100.
 */
namespace Common.Symfonia.Classes
{
    public class Kategoria
    {


        #region Model

        public string Nazwa { get; set; } = string.Empty;
        public string Opis { get; set; } = string.Empty;
        public string FormaPlatnosci { get; set; } = string.Empty;

        public int OdliczenieID { get; set; } = -100;



        #endregion
    }
}
