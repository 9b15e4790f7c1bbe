using DevExpress.XtraWaitForm;

namespace Meltalix.Business
{
    /// <summary>
    /// Okno oczekiwania pokazywane przez SplashScreenManager kontekstu (ShowWaiter/CloseWaiter).
    /// </summary>
    public class AppWaiter : WaitForm
    {
        public AppWaiter()
        {
            SetCaption("Proszę czekać");
            SetDescription(string.Empty);
        }
    }
}
