namespace Telrivan.API.Items
{
    /// <summary>
    /// Moves a document to another client of the office.
    /// </summary>
    public class ChangeDocClientModel
    {
        public string ClientId { get; set; }
        public string DocumentId { get; set; }
    }
}
