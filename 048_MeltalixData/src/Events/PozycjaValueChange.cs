/*
 * Carries a change of one amount on a line item. The enum says whether net, VAT or gross changed,
 * and the event data holds the new value and that kind, both read-only after construction.
 */
using System;

namespace Meltalix.Data.Events
{
    public enum ChangeValueType
    {
        Netto,
        Vat,
        Brutto
    }
    /// <summary>
    /// Zdarzenie uruchamiane po zmianie wartości nettto, vat lub brutto razem
    /// </summary>
    public class PozycjaValueChange : EventArgs
    {
        private readonly decimal new_value;

        private readonly ChangeValueType value_type;

        public PozycjaValueChange(decimal new_value, ChangeValueType value_type)
        {
            this.new_value = new_value;
            this.value_type = value_type;
        }

        public decimal NewValue => this.new_value;

        public ChangeValueType ValueType => this.value_type;
    }
    /// <summary>
    /// Handlers receive only the event data, with no sender argument.
    /// </summary>
    public delegate void PozycjaValueChangeDelegate(PozycjaValueChange e);
}
