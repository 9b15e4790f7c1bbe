namespace Common.MailClient.Helpers
{
    /// <summary>
    /// English texts read by StringResources.Get through their field names; no caller asks for one yet.
    /// </summary>
    public class StringResourcesEn
    {
    }
}
