/*
 * Shows in a grid the unsettled cash and bank entries that the FK program returns for one account
 * and register type. Init must supply the program before SetSource; otherwise SetSource binds an
 * empty list.
 */
using Common.Enums;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Scan.View.Inputs
{
    /// <summary>
    /// Nierozliczone zapisy kasowo-bankowe z rachunku kontrahenta dla rodzaju rejestru dokumentu.
    /// </summary>
    public class ZapisyKBInput : InputBase
    {
        private readonly GridControl zapisyGrid;
        private readonly GridView zapisyView;

        public ZapisyKBInput()
        {
            zapisyGrid = new GridControl { Name = "zapisyGrid", Dock = DockStyle.Fill };
            zapisyView = new GridView(zapisyGrid) { Name = "zapisyView" };
            zapisyGrid.MainView = zapisyView;
            Controls.Add(zapisyGrid);
            Name = "ZapisyKBInput";
        }

        public void Init(IProgramFKClass program)
        {
            this.program = program;
        }

        /// <summary>
        /// Zapisy rachunku z programu FK (bez programu lista pusta).
        /// </summary>
        public void SetSource(string rachunek, TypRejestru typ)
        {
            // With no program set, a new empty ZapisKBItem list is bound, so the grid shows no
            // rows rather than whatever source it held before.
            zapisyGrid.DataSource = program != null ? program.GetZapisyKBNierozl(rachunek, typ) : new List<ZapisKBItem>();
        }
    }
}
