using System;
using System.Windows.Forms;
using Common.Core.View;
using Common.Enums;
using Common.UI;
using Meltalix.Business;

namespace Meltalix
{
    static class Program
    {
        /// <summary>
        /// Start programu: okno główne, kontekst (ustawienia i baza programu), licencja
        /// (InitApp.InitAuthorize), logowanie użytkownika, menu modułów. Kod wyjścia: 0 po zamknięciu
        /// okna, numer LoginInitResult gdy licencja kończy program, 3 przy błędzie bazy lub
        /// przerwanym logowaniu.
        /// </summary>
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm main_form = new MainForm();
            ContextApp context_app = new ContextApp(main_form);

            try
            {
                context_app.InitDbSession();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
                return 3;
            }

            LoginInitResult init = InitApp.InitAuthorize(context_app);
            if (init != LoginInitResult.OK)
            {
                context_app.CloseDb();
                return (int)init;
            }

            LoginForm login = new LoginForm(context_app);
            if (login.ShowDialog() != DialogResult.OK)
            {
                context_app.CloseDb();
                return 3;
            }

            context_app.InitLoginUser(login.User);
            AppLoader.Load(context_app, false);
            main_form.Init(context_app);

            Application.Run(main_form);

            context_app.CloseDb();
            return 0;
        }
    }
}
