using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Meltalix.Data.Items;

namespace Common.UI.Controls
{
    /// <summary>
    /// Wybory okna logowania do programu FK, które moduły czytają z LoginFkDialogResult: typ dokumentów,
    /// odwzorowanie kategorii i szybkie wprowadzanie (panel skanów Optimy, EVA) oraz tryb poprawiania i EOD
    /// (panele skanów).
    /// </summary>
    public class OpcjeLogowaniaFk : Panel
    {
        private readonly ComboBoxEdit typDokumentuEdit;
        private readonly CheckEdit odwzorowanieCheck;
        private readonly CheckEdit szybkieCheck;
        private readonly CheckEdit poprawianieCheck;
        private readonly CheckEdit eodCheck;
        private int y;

        public OpcjeLogowaniaFk(bool typKategorieSzybkie, bool poprawianieEod)
        {
            Name = "opcjeLogowaniaFk";
            if (typKategorieSzybkie)
            {
                typDokumentuEdit = new ComboBoxEdit { Name = "typDokumentuEdit", Location = new Point(110, 0), Width = 150 };
                typDokumentuEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Wartości listy typDocEdit paneli.
                typDokumentuEdit.Properties.Items.AddRange(new object[] { "WSZYSTKIE", "ZAKUP", "SPRZEDAŻ" });
                typDokumentuEdit.SelectedIndex = 0;
                Controls.Add(new LabelControl { Text = "Typ dokumentów", Location = new Point(15, 3), AutoSize = true });
                Controls.Add(typDokumentuEdit);
                y = 30;
                odwzorowanieCheck = Dodaj("odwzorowanieCheck", "Odwzorowanie kategorii");
                szybkieCheck = Dodaj("szybkieCheck", "Szybsze wprowadzanie");
            }
            if (poprawianieEod)
            {
                poprawianieCheck = Dodaj("trybPoprawianiaCheck", "Tryb poprawiania");
                eodCheck = Dodaj("eodCheck", "Tryb EOD");
            }
            Size = new Size(360, y);
        }

        private CheckEdit Dodaj(string name, string text)
        {
            var check = new CheckEdit { Name = name, Text = text, Location = new Point(110, y), Size = new Size(230, 20) };
            Controls.Add(check);
            y += 25;
            return check;
        }

        /// <summary>Przenosi wybory do wyniku logowania.</summary>
        public void Wypelnij(LoginFkDialogResult wynik)
        {
            if (typDokumentuEdit != null)
            {
                wynik.TypDokumentu = (string)typDokumentuEdit.SelectedItem;
                wynik.OdwzorowanieKategorii = odwzorowanieCheck.Checked;
                wynik.FasterInput = szybkieCheck.Checked;
            }
            if (poprawianieCheck != null)
            {
                wynik.TrybPoprawiania = poprawianieCheck.Checked;
                wynik.EodMode = eodCheck.Checked;
            }
        }
    }
}
