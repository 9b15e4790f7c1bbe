/*
 * Plain result record of three strings, each initialised empty so readers never get null by
 * default.
 */
namespace Meltalix.Data.Items
{
    public class CreatorRvarReturnItem
    {
        public string Id { get; set; } = string.Empty;

        public string NrDokumentu { get; set; } = string.Empty;

        public string NrKsiegowy { get; set; } = string.Empty;
    }
}
