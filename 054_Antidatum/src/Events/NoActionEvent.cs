using System;

namespace Antidatum.Events
{
    /// <summary>
    /// Временное событие. Прошло время с момента последнего действия.
    /// </summary>
    public class NoActionEvent: EventArgs
    {
        /// <summary>
        /// Событие вызывается, если нет активности в течении заданного времени
        /// и пользователь отказался продлить таймер.
        /// Если флаг CloseApp = true, приложение нужно закрыть.
        /// </summary>
        public bool CloseApp
        {
            // Always true when the event is raised by AntidatumMain.
            get; set;
        }
    }
}
