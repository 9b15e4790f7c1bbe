namespace Common.InsertNexo.Dialogs
{
    /// <summary>
    /// Logowanie do nexo w modułach (skanowanie): to samo okno co LoginNexoDialogBase, adapter
    /// tworzony i inicjowany przez okno.
    /// </summary>
    public class LoginNexoDialog : LoginNexoDialogBase
    {
        public LoginNexoDialog()
            : base()
        {
        }
    }
}
