/*
 * Base class for the client form tabs. It holds the client (Kontrahenci) and the context, and
 * offers LoadControl, ValidateForm and SaveControl for the form to call. Fields added with Pole
 * become PoleKlienta rows bound by reflection to a Kontrahenci property, and those three methods
 * loop over the rows to fill editors, flag required empty ones and write values back. Lista gives
 * subclasses a read-only grid for collections. The field panel joins Controls only when the first
 * field is created, so tabs without fields get no empty panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Meltalix.Business;
using Meltalix.DB.Model;

namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: dostaje klienta i kontekst, ładuje się, sprawdza i zapisuje
    /// (KlientDialog, Klient2Dialog). Pola klienta można dodać wierszami (Pole), które same
    /// czytają i zapisują właściwość Kontrahenci o podanej nazwie.
    /// </summary>
    public class BaseView : XtraUserControl
    {
        protected Kontrahenci knt;
        protected DXErrorProvider errorProvider;
        /// <summary>
        /// Rows are kept in the order they were added, which is also their order on screen and the
        /// order of load and save.
        /// </summary>
        private readonly List<PoleKlienta> pola = new List<PoleKlienta>();
        private readonly TableLayoutPanel polaPanel;

        public BaseView()
        {
            errorProvider = new DXErrorProvider();
            errorProvider.ContainerControl = this;
            // The panel has two columns, 200-pixel labels and editors filling the rest; AutoSize
            // with Dock Top lets it grow with each row.
            polaPanel = new TableLayoutPanel
            {
                Name = "polaPanel",
                Dock = DockStyle.Top,
                AutoSize = true,
                ColumnCount = 2,
                Padding = new Padding(8)
            };
            polaPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            polaPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContextApp Context { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Kontrahenci Kontrahent
        {
            get => knt;
            set => knt = value;
        }

        /// <summary>Nazwa widoku</summary>
        public virtual string ViewName => string.Empty;

        public virtual void LoadControl()
        {
            // Errors are cleared first so marks from an earlier validation do not outlive a
            // reload.
            errorProvider.ClearErrors();
            foreach (var p in pola)
            {
                // When knt is null, every editor is cleared instead of throwing.
                p.Wczytaj(knt);
            }
        }

        public virtual bool ValidateForm()
        {
            errorProvider.ClearErrors();
            // Every required empty field gets its own error mark; the method returns false when at
            // least one mark was set.
            foreach (var p in pola.Where(a => a.Wymagane && a.Pusty))
            {
                errorProvider.SetError(p.Edytor, "Pole jest wymagane");
            }
            return !errorProvider.HasErrors;
        }

        public virtual void SaveControl()
        {
            // When knt is null, every row skips writing.
            foreach (var p in pola)
            {
                p.Zapisz(knt);
            }
        }

        /// <summary>
        /// Dodaje wiersz z edytorem właściwości klienta o nazwie wlasciwosc (tekst, liczba, data,
        /// pole wyboru wg typu właściwości).
        /// </summary>
        protected Control Pole(string opis, string wlasciwosc, bool wymagane = false)
        {
            // The name must match a public property of Kontrahenci; GetProperty returns null
            // otherwise, and the constructor then throws on the null.
            var pole = new PoleKlienta(typeof(Kontrahenci).GetProperty(wlasciwosc), wymagane);
            // The editor's name is the property name with a lowercase first letter, e.g.
            // OptimaLogin becomes optimaLoginEdit.
            pole.Edytor.Name = char.ToLower(wlasciwosc[0]) + wlasciwosc.Substring(1) + "Edit";
            pola.Add(pole);
            // The first field attaches the panel; later fields reuse it.
            if (polaPanel.Parent == null)
            {
                Controls.Add(polaPanel);
            }
            // A label and its editor fill the two cells of one row; the top margin of 6 lines the
            // label up with the editor text.
            polaPanel.Controls.Add(new LabelControl { Text = opis, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            polaPanel.Controls.Add(pole.Edytor);
            return pole.Edytor;
        }

        /// <summary>
        /// Lista zakładki tylko do odczytu (bez wiersza dodawania) na całą zakładkę, nad panelem
        /// przycisków, jeśli zakładka go ma.
        /// </summary>
        protected DataGridView Lista(string name, BindingSource source, Panel panel = null)
        {
            var grid = new DataGridView
            {
                Name = name,
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                DataSource = source
            };
            // The Fill grid is added before the bottom panel, and WinForms docks the last-added
            // control first, so the panel takes the bottom edge and the grid fills the rest.
            Controls.Add(grid);
            if (panel != null)
            {
                Controls.Add(panel);
            }
            return grid;
        }

        private class PoleKlienta
        {
            private readonly PropertyInfo prop;
            private readonly Type typ;

            public PoleKlienta(PropertyInfo prop, bool wymagane)
            {
                this.prop = prop;
                Wymagane = wymagane;
                // Nullable types are unwrapped so that bool? and DateTime? get the same editors as
                // bool and DateTime.
                typ = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                if (typ == typeof(bool))
                {
                    Edytor = new CheckEdit { Width = 300 };
                }
                else if (typ == typeof(DateTime))
                {
                    Edytor = new DateEdit { Width = 200 };
                }
                else
                {
                    // Every other type, numbers included, gets a text editor; the text is
                    // converted when saving.
                    Edytor = new TextEdit { Width = 400 };
                }
            }

            public Control Edytor { get; }

            public bool Wymagane { get; }

            public bool Pusty => string.IsNullOrWhiteSpace(Edytor.Text);

            public void Wczytaj(Kontrahenci k)
            {
                var v = k == null ? null : prop.GetValue(k);
                if (Edytor is CheckEdit c)
                {
                    // A null or non-bool value shows as unchecked.
                    c.Checked = v is bool b && b;
                }
                else if (Edytor is DateEdit d)
                {
                    d.EditValue = v;
                }
                else
                {
                    ((TextEdit)Edytor).Text = v == null ? string.Empty : Convert.ToString(v);
                }
            }

            public void Zapisz(Kontrahenci k)
            {
                // Read-only properties are shown but never written.
                if (k == null || !prop.CanWrite)
                {
                    return;
                }
                object v;
                if (Edytor is CheckEdit c)
                {
                    v = c.Checked;
                }
                else if (Edytor is DateEdit d)
                {
                    v = d.EditValue == null ? (object)null : Convert.ToDateTime(d.EditValue);
                }
                else
                {
                    var t = ((TextEdit)Edytor).Text;
                    if (typ == typeof(string))
                    {
                        // Strings are written as typed, spaces included; an empty box gives an
                        // empty string, not null.
                        v = t ?? string.Empty;
                    }
                    else if (string.IsNullOrWhiteSpace(t))
                    {
                        v = null;
                    }
                    else
                    {
                        // Text is trimmed and converted to the property type, e.g. " 15 " for an
                        // int property becomes 15; text that does not parse throws out of
                        // SaveControl.
                        v = Convert.ChangeType(t.Trim(), typ);
                    }
                }
                // A null cannot go into a non-nullable value type, so a blank int field keeps its
                // stored number, while a blank int? field becomes null.
                if (v == null && prop.PropertyType.IsValueType && Nullable.GetUnderlyingType(prop.PropertyType) == null)
                {
                    return;
                }
                prop.SetValue(k, v);
            }
        }
    }
}
