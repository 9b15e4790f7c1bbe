using DalreFen.DaneFaktury.HelperItems;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Element faktury, który pamięta miejsce na dokumencie, gdzie go odczytano.
    /// </summary>
    public abstract class ElementFaktury
    {
        /// <summary>
        /// Null, gdy wartość nie pochodzi z OCR.
        /// </summary>
        public PositionItem Position { get; set; }

        public void SetPosition(PositionItem position)
        {
            Position = position;
        }

        public PositionItem GetPositionItem()
        {
            return Position;
        }
    }
}
