/*
 * Notes tab: a read-only grid, newest first, over a panel for typing a title and content.
 * DodajNotatke puts a new note at the top of the grid and in the nowe list. Only SaveControl
 * attaches those notes to the client and saves them through the context's session, so notes added
 * to a form that is then cancelled never reach the client. LoadControl empties the pending list
 * and rebinds the grid to the client's notes, so a reload drops unsaved notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: notatki. Nowe notatki trafiają do bazy przy zapisie formularza.
    /// </summary>
    public class NotesView : BaseView
    {
        private readonly BindingSource notatkiBindingSource = new BindingSource();
        private readonly DataGridView notatkiGrid;
        private readonly TextEdit tytulEdit;
        private readonly MemoEdit trescEdit;
        private readonly SimpleButton dodajButton;
        /// <summary>
        /// Holds the notes added since the last load or save; only these are saved, and existing
        /// notes are never written here.
        /// </summary>
        private readonly List<Notatka> nowe = new List<Notatka>();

        public override string ViewName => "Notatki";

        public NotesView()
        {
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 110 };
            tytulEdit = new TextEdit { Name = "tytulEdit", Location = new System.Drawing.Point(8, 8), Width = 400 };
            trescEdit = new MemoEdit { Name = "trescEdit", Location = new System.Drawing.Point(8, 36), Size = new System.Drawing.Size(400, 66) };
            dodajButton = new SimpleButton { Name = "dodajButton", Text = "Dodaj notatkę", Location = new System.Drawing.Point(416, 8), Width = 120 };
            dodajButton.Click += (s, e) => DodajNotatke();
            panel.Controls.AddRange(new Control[] { tytulEdit, trescEdit, dodajButton });
            // Lista docks the input panel along the bottom, under the grid.
            notatkiGrid = Lista("notatkiGrid", notatkiBindingSource, panel);
            notatkiGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Notatka.DataUtworzenia), HeaderText = "Data", Width = 130 });
            notatkiGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Notatka.Tytul), HeaderText = "Tytuł", Width = 200 });
            notatkiGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Notatka.Content), HeaderText = "Treść", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            notatkiGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Notatka.Utworzyl), HeaderText = "Utworzył", Width = 120 });
        }

        public override void LoadControl()
        {
            base.LoadControl();
            nowe.Clear();
            // Needs a non-null knt; the grid gets a sorted copy, so the grid itself does not
            // change the client's collection.
            notatkiBindingSource.DataSource = knt.Notatki.OrderByDescending(a => a.DataUtworzenia).ToList();
        }

        /// <summary>Dodaje notatkę do listy; pusty tytuł i treść nie dodają nic.</summary>
        public void DodajNotatke()
        {
            // Either a title or content alone is enough to add a note.
            if (string.IsNullOrWhiteSpace(tytulEdit.Text) && string.IsNullOrWhiteSpace(trescEdit.Text))
            {
                return;
            }
            // The author is the logged-in user's name, or empty when there is no context or user;
            // the time is taken when the note is added, not when it is saved.
            var n = new Notatka
            {
                Kontrahent = knt,
                DataUtworzenia = DateTime.Now,
                Tytul = tytulEdit.Text,
                Content = trescEdit.Text,
                Utworzyl = Context?.LoginUser?.Name ?? string.Empty
            };
            nowe.Add(n);
            // Inserting at index 0 keeps the newest-first order without sorting again.
            notatkiBindingSource.Insert(0, n);
            tytulEdit.Text = string.Empty;
            trescEdit.Text = string.Empty;
        }

        public override void SaveControl()
        {
            base.SaveControl();
            // Fields are saved first, then each pending note is linked and saved; clearing the
            // list afterwards keeps a second save from saving the notes twice.
            foreach (var n in nowe)
            {
                knt.Notatki.Add(n);
                Context.DbSession.Save(n);
            }
            nowe.Clear();
        }
    }
}
