namespace Telrivan.API
{
    /// <summary>
    /// One error of a reply envelope; callers show Desc, one per line.
    /// </summary>
    public class Error
    {
        public string Desc { get; set; }
    }
}
