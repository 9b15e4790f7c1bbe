using Common.Enums;
using InsERT.Moria.Sfera;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Linq;

namespace Common.InsertNexo
{
    /// <summary>
    /// Odczyt statusów deklaracji klienta z nexo (moduł Deklaracje Sfery).
    /// </summary>
    public class InsertNexoDekalracje : DeklaracjaCore, IDekalracjeFK
    {
        private InsertNexoClass Nexo => (InsertNexoClass)program;

        public InsertNexoDekalracje(IProgramFKClass program) : base(program) { }

        /// <summary>
        /// Przełącza program na firmę klienta; deklaracje, których okres leży w start..stop,
        /// ustawiają flagi (VAT-7, zaliczka miesięczna PIT jako PIT-5). Gdy przełączenie się nie
        /// uda, flagi zostają bez zmian.
        /// </summary>
        public void LoadDeklaracje(DateTime start, DateTime stop, string klient)
        {
            if (!Nexo.ZmienFirme(klient, false))
                return;
            var nazwy = Nexo.Sfera.Deklaracje().Dane
                .Wszystkie(d => d.Okres.DataPoczatkowa >= start && d.Okres.DataKoncowa <= stop)
                .Select(d => d.Nazwa).ToList();
            Vat7.Flag = nazwy.Contains("VAT-7") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
            Pit5.Flag = nazwy.Contains("Zaliczka miesięczna PIT") ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
        }
    }
}
