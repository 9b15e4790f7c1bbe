/*
 * Groups a scanned invoice's data, the new Faktura, edit and follow-on flags, its number, EDI XML
 * text and viewer settings into one settable object.
 */
using DevExpress.XtraGrid.Columns;
using Meltalix.Business;
using Meltalix.DB.Model;
using DalreFen.DaneFaktury;
using System.Xml.Serialization;
using Common.Scan.Items;
using Common.Core.Items;

namespace Common.Scan.Classes
{
    public class CommitFvatItem
    {
        public ScanDataClass Data { get; set; }
        public Faktura FaktutaNew { get; set; }
        public bool Edit { get; set; }
        /// <summary>
        /// NieDoKsiegowania and OpenNext start false, and the string fields start empty rather than
        /// null.
        /// </summary>
        public bool NieDoKsiegowania { get; set; } = false;
        public bool OpenNext { get; set; } = false;
        public string NrFvat { get; set; } = string.Empty;
        public string EdiXML { get; set; } = string.Empty;
        public ScanViewerSettings ScanViewerSettings { get; set; }
    }
}
