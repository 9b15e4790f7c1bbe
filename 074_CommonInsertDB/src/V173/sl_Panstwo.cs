/*
 * Holds pa_Id, pa_KodPanstwaUE and pa_Nazwa as unvalidated properties.
 */
namespace Common.Insert.DB.V173
{
    public partial class sl_Panstwo
    {
        public int pa_Id { get; set; }

        public string pa_KodPanstwaUE { get; set; }

        public string pa_Nazwa { get; set; }
    }
}
