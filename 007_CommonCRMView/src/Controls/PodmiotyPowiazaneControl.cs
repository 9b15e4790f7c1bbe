/*
 * Related-entities tab: a grid of the client's PodmiotPowiazany, with NIP and name boxes and Add
 * and Remove buttons. Changes stay in the binding source and the usuniete list until SaveControl.
 * It deletes the removed entities that are still in the client's collection and saves the grid
 * entries not yet in it, both through the context's session. LoadControl binds a copy of the
 * client's collection and forgets pending removals, so a reload drops unsaved changes.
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
    /// Zakładka formularza klienta: podmioty powiązane (NIP, nazwa). Dodane i usunięte zapisują się
    /// z formularzem.
    /// </summary>
    public class PodmiotyPowiazaneControl : BaseView
    {
        private readonly BindingSource podmiotyBindingSource = new BindingSource();
        private readonly DataGridView podmiotyGrid;
        private readonly TextEdit nipEdit;
        private readonly TextEdit nazwaEdit;
        /// <summary>
        /// Entities removed since the last load; at save, only those that belonged to the client
        /// are deleted, and entries both added and removed before saving are simply dropped.
        /// </summary>
        private readonly List<PodmiotPowiazany> usuniete = new List<PodmiotPowiazany>();

        public override string ViewName => "Podmioty powiązane";

        public PodmiotyPowiazaneControl()
        {
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            nipEdit = new TextEdit { Name = "nipEdit", Location = new System.Drawing.Point(8, 8), Width = 120 };
            nazwaEdit = new TextEdit { Name = "nazwaEdit", Location = new System.Drawing.Point(136, 8), Width = 300 };
            var dodaj = new SimpleButton { Name = "dodajButton", Text = "Dodaj", Location = new System.Drawing.Point(444, 8) };
            var usun = new SimpleButton { Name = "usunButton", Text = "Usuń", Location = new System.Drawing.Point(524, 8) };
            dodaj.Click += (s, e) => Dodaj(nipEdit.Text, nazwaEdit.Text);
            // Current is the selected row; with an empty grid it is null, and Usun does nothing.
            usun.Click += (s, e) => Usun(podmiotyBindingSource.Current as PodmiotPowiazany);
            panel.Controls.AddRange(new Control[] { nipEdit, nazwaEdit, dodaj, usun });
            podmiotyGrid = Lista("podmiotyGrid", podmiotyBindingSource, panel);
            podmiotyGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(PodmiotPowiazany.NIP), HeaderText = "NIP", Width = 120 });
            podmiotyGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(PodmiotPowiazany.Nazwa), HeaderText = "Nazwa", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
        }

        public override void LoadControl()
        {
            base.LoadControl();
            usuniete.Clear();
            podmiotyBindingSource.DataSource = knt.PodmiotyPowiazane.ToList();
        }

        public void Dodaj(string nip, string nazwa)
        {
            // NIP and name are trimmed, and null becomes empty; empty names are caught later by
            // ValidateForm, and duplicate NIPs are accepted.
            podmiotyBindingSource.Add(new PodmiotPowiazany { NIP = nip?.Trim() ?? string.Empty, Nazwa = nazwa?.Trim() ?? string.Empty, Klient = knt, DataUtworzenia = DateTime.Now });
            nipEdit.Text = string.Empty;
            nazwaEdit.Text = string.Empty;
        }

        public void Usun(PodmiotPowiazany p)
        {
            if (p == null)
            {
                return;
            }
            // The entity leaves only the grid; the client's collection is unchanged until save.
            podmiotyBindingSource.Remove(p);
            usuniete.Add(p);
        }

        public override bool ValidateForm()
        {
            var ok = base.ValidateForm();
            // This check runs even when the base check failed; any nameless row marks the grid and
            // makes the result false.
            if (podmiotyBindingSource.List.Cast<PodmiotPowiazany>().Any(a => string.IsNullOrWhiteSpace(a.Nazwa)))
            {
                errorProvider.SetError(podmiotyGrid, "Podaj nazwę podmiotu powiązanego");
                return false;
            }
            return ok;
        }

        public override void SaveControl()
        {
            base.SaveControl();
            // The Contains filter skips entities that never belonged to the client, so they are
            // not deleted from the database.
            foreach (var p in usuniete.Where(a => knt.PodmiotyPowiazane.Contains(a)))
            {
                knt.PodmiotyPowiazane.Remove(p);
                Context.DbSession.Delete(p);
            }
            usuniete.Clear();
            // Entries not yet in the collection are the ones added with Dodaj; each is linked and
            // saved, and existing entries are not saved again here.
            foreach (var p in podmiotyBindingSource.List.Cast<PodmiotPowiazany>().Where(a => !knt.PodmiotyPowiazane.Contains(a)))
            {
                knt.PodmiotyPowiazane.Add(p);
                Context.DbSession.Save(p);
            }
        }
    }
}
