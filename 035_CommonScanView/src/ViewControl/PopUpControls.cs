/*
 * Builds a popup panel with two labels, for a category code and its description, and a button. The
 * owner sets the texts through KategoriaKod and KategoriaOpis, shows KategoriaContainer, and
 * handles KategoriaAddBtnClick to add the category.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl
{
    /// <summary>
    /// Wyskakujące panele pól ekranu weryfikacji: podpowiedź kategorii (kod i opis rozpoznane przez EVA)
    /// z przyciskiem dodania takiej kategorii w programie FK.
    /// </summary>
    public class PopUpControls
    {
        private readonly Label kategoriaKodLabel;
        private readonly Label kategoriaOpisLabel;

        public PopupContainerControl KategoriaContainer { get; }

        public event EventHandler KategoriaAddBtnClick;

        public PopUpControls()
        {
            KategoriaContainer = new PopupContainerControl { Name = "kategoriaContainer", Width = 260, Height = 90 };
            kategoriaKodLabel = new Label { Name = "kategoriaKodLabel", Dock = DockStyle.Top, Height = 22 };
            kategoriaOpisLabel = new Label { Name = "kategoriaOpisLabel", Dock = DockStyle.Top, Height = 22 };
            var dodajButton = new SimpleButton { Name = "kategoriaAddButton", Text = "Dodaj kategorię", Dock = DockStyle.Bottom };
            // The click is re-raised with this object as sender, so handlers receive the
            // PopUpControls rather than the button. With no subscriber the click does nothing.
            dodajButton.Click += (s, e) => KategoriaAddBtnClick?.Invoke(this, e);
            // Controls are added in reverse visual order because WinForms docks the last-added
            // control first. The code label therefore ends up topmost, the description under it,
            // and the button at the bottom.
            KategoriaContainer.Controls.Add(dodajButton);
            KategoriaContainer.Controls.Add(kategoriaOpisLabel);
            KategoriaContainer.Controls.Add(kategoriaKodLabel);
        }

        public string KategoriaKod
        {
            get => kategoriaKodLabel.Text;
            set => kategoriaKodLabel.Text = value;
        }

        public string KategoriaOpis
        {
            get => kategoriaOpisLabel.Text;
            set => kategoriaOpisLabel.Text = value;
        }
    }
}
