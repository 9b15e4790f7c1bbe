using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Common.Types
{
    /// <summary>
    /// The grid the screens place for their lists; its view is a CustomGridView.
    /// </summary>
    public class CustomGridControl : GridControl
    {
        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }

    /// <summary>
    /// A table view whose find row (the search box above the rows) is switched by ShowFindRow.
    /// </summary>
    public class CustomGridView : GridView
    {
        public bool ShowFindRow
        {
            get { return OptionsFind.AlwaysVisible; }
            set { OptionsFind.AlwaysVisible = value; }
        }
    }
}
