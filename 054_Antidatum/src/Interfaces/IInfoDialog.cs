namespace Antidatum.Interfaces
{
    public interface IInfoDialog
    {
        /// <summary>
        /// Кол-во секунд на ответ на диалог.
        /// </summary>
        int CloseSeconds
        {
            get; set;
        }

        /// <summary>
        /// Пользователь нажал кнопку в диалоге.
        /// true - таймер продлевается
        /// false - приложение нужно закрыть
        /// </summary>
        bool UserCommit
        {
            get;
        }

        /// <summary>
        /// Must block until the user answers, because UserCommit is read right after this call.
        /// </summary>
        void ShowDlg();
    }
}
