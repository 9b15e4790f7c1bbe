/*
 * Shows the certificates of the test type chosen in the constructor, oldest first. It deletes the
 * focused certificate after confirmation and rereads the list after each deletion. The type also
 * sets the title: RODO gives the RODO title and any other value the GIIF one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Certyfikaty uzyskane za zaliczone testy wiedzy danego typu (GIIF lub RODO).
    /// </summary>
    public class CertsDialog : BaseDialog
    {
        private readonly RepositoryType typ;
        private GridView certsView;
        private PanelControl buttonsPanel;
        private SimpleButton usunButton;

        public List<Certyfikat> Certyfikaty { get; private set; } = new List<Certyfikat>();

        public CertsDialog(RepositoryType typ)
        {
            this.typ = typ;
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            LoadCerts();
        }

        private void LoadCerts()
        {
            // The filter and the ordering are part of the session query, so only certificates of
            // this type are loaded.
            Certyfikaty = Context.DbSession.Query<Certyfikat>()
                .Where(x => x.Typ == typ)
                .OrderBy(x => x.DataUtworzenia)
                .ToList();
            certsView.GridControl.DataSource = Certyfikaty;
        }

        private void UsunButton_Click(object sender, EventArgs e)
        {
            var cert = certsView.GetFocusedRow() as Certyfikat;
            // With no focused row, cert is null and the question has no number. However, Usun
            // shows the "choose" message before it would ask. The selector returns the certificate
            // itself as the entity to delete.
            if (DialogLayout.Usun(this, cert, "Wybierz certyfikat do usunięcia",
                "Czy na pewno chcesz usunąć certyfikat nr " + cert?.Numer + "?", x => x))
                LoadCerts();
        }

        private void InitializeComponent()
        {
            buttonsPanel = new PanelControl { Name = "buttonsPanel", Dock = DockStyle.Top, Height = 34 };
            usunButton = DialogLayout.AddButton(buttonsPanel, "usunButton", "Usuń", UsunButton_Click);
            usunButton.ImageOptions.Image = Properties.Resources.usun16x16;
            var gridPanel = new PanelControl { Name = "gridPanel", Dock = DockStyle.Fill };
            certsView = DialogLayout.CreateGrid(gridPanel, "certsGrid",
                "Numer", "Numer", "ImieNazwisko", "Imię i nazwisko", "DataUtworzenia", "Data uzyskania", "Utworzyl", "Utworzył");
            Controls.Add(gridPanel);
            Controls.Add(buttonsPanel);
            gridPanel.BringToFront();
            Name = "CertsDialog";
            Text = typ == RepositoryType.RODO ? "Uzyskane certyfikaty RODO" : "Uzyskane certyfikaty GIIF";
            ClientSize = new System.Drawing.Size(640, 420);
        }
    }
}
