/*
 * Row of dekl_WersjaLatest with three columns; Fixup sets no relation on it.
 */
namespace Common.Insert.DB.V173
{
    public partial class dekl_WersjaLatest
    {
        public int dw_Id { get; set; }

        public string dw_DeklNazwa { get; set; }

        public int dw_WersjaOryg { get; set; }
    }
}
