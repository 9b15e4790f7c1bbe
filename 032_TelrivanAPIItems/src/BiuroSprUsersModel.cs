namespace Telrivan.API.Items
{
    /// <summary>
    /// One user of the office returned by biuro_spr_users; fields come with the callers that read them.
    /// </summary>
    public class BiuroSprUsersModel
    {
    }
}
