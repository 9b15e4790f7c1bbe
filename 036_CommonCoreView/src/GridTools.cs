/*
 * Saves and restores a DevExpress grid's main view layout as XML files in a Grids folder under the
 * per-user program data directory. Both methods swallow every exception, so a failed save or load
 * leaves the grid as it was and reports nothing.
 */
using System;
using DevExpress.XtraGrid;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Lang;

namespace Common.Core.View
{
    public static class GridTools
    {
        #region Helpers

        private static String GridDir
        {
            get
            {
                return Path.Combine(ContextApp.PROGRAM_DATA_USER_DIR, "Grids");
            }
        }
        #endregion

        #region Public methods

        public static void SaveGridLayout(GridControl grid, String file_name)
        {
            try
            {
                // The folder is created before the save so that the first save works even if no
                // layout was stored before.
                if (!Directory.Exists(GridDir))
                {
                    Directory.CreateDirectory(GridDir);
                }

                String layout_path = Path.Combine(GridDir, file_name);

                grid.MainView.SaveLayoutToXml(layout_path);
            }
            catch (Exception)
            {
            }
        }

        public static void LoadGridLayout(GridControl grid, String file_name)
        {
            String layout_path = Path.Combine(GridDir, file_name);

            // A missing file, as before the first save, returns at once and keeps the grid's
            // current layout.
            if (!File.Exists(layout_path))
                return;

            try
            {
                grid.MainView.RestoreLayoutFromXml(layout_path);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
