using Common.Enums;

namespace Common.Types.Events
{
    public delegate void ButtonClickDelegate(ButtonClickEvent e);

    /// <summary>
    /// Which of the add/edit/delete buttons was clicked.
    /// </summary>
    public class ButtonClickEvent
    {
        public ButtonClickEvent(ButtonClickType clickType)
        {
            ClickType = clickType;
        }

        public ButtonClickType ClickType { get; private set; }
    }
}
