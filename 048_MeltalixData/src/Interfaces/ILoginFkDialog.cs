/*
 * Login dialog contract tied to an IProgramFKClass, where ShowLoginDlg returns a
 * LoginFkDialogResult and DialogItemResult exposes the same type.
 */
using Meltalix.Data.Items;

namespace Meltalix.Data.Interfaces
{
    public interface ILoginFkDialog
    {
        IProgramFKClass Program { get; }
        string HelpUrl { get; set; }
        LoginFkDialogResult DialogItemResult { get; }
        bool IsEva { get; set; }

        void SetDefaultFirma(string firma);

        LoginFkDialogResult ShowLoginDlg();
    }
}
