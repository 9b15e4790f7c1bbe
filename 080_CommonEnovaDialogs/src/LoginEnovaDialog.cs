namespace Common.Enova.Dialogs
{
    /// <summary>
    /// Logowanie do enova dla modułów (LoginFkCore.LoginFkWithModules): okno logowania do bazy,
    /// które już daje DialogItemResult z zalogowanym programem.
    /// </summary>
    public class LoginEnovaDialog : LoginEnovaBaseDialog
    {
    }
}
